/*
 * Emulates two Thumb routines that both act on an object whose address arrives in R0. The first
 * stores a constant into the object's first word, clears four flag bits at offset 100 and zeroes
 * the eight word fields from 68 to 96, then ORs three global words into the first of them. The
 * second stores the same constant, then for each non-zero field at 88, 68, 72, 80, 76 and 84 calls
 * a helper with that field's value and clears the field. Both add Thumb fetch and memory costs to
 * Scheduler.Cycles and let pending events run once the count reaches Scheduler.NextEvent. On exit,
 * a link equal to the entry link ends the call and sets the Thumb state bit from it; any other
 * link goes through the indirect-jump path.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object address and R14 the return link; on exit R0 is unchanged,
        /// R1 holds the combined global word and N and Z reflect it.
        /// </summary>
        public static void FUN_0202B9BC(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202B9BC);
            // Entry link with bit 0 cleared, kept so the exit can tell a plain return from a
            // changed link.
            uint _retThumb4 = ctx.R14 & ~1u;
            // Charges the fetch cost of the whole routine up front, over three spans 0x20 apart
            // with counts 2, 16 and 13, so the event check below runs once, before any memory
            // access.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202B9A0, 2, thumb: true) + CPUTiming.FetchCycles(0x0202B9C0, 16, thumb: true) + CPUTiming.FetchCycles(0x0202B9E0, 13, thumb: true);
            Recomp.NoteBlock(ctx, 0x0202B9BC);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202B9BC);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202B9FC);
            // Same constant that FUN_0202BA0C stores into the object's first word.
            ctx.R1 = 34582060;
            ctx.R2 = Loads.Word(ctx.R0 + 100);
            Memory.Write32(ctx.R0, ctx.R1);
            ctx.R1 = 0x1;
            // The four clears amount to flags & ~0x47: a word of 0xFF becomes 0xB8, and all other
            // bits at offset 100 are kept.
            ctx.R2 &= ~ctx.R1;
            ctx.R1 = 0x2;
            ctx.R2 &= ~ctx.R1;
            ctx.R1 = 0x4;
            ctx.R2 &= ~ctx.R1;
            ctx.R1 = 0x40;
            ctx.R2 &= ~ctx.R1;
            ctx.R1 = 0X0;
            // Store the masked flags, then zero every field from 68 to 96; R1 is 0 for each of
            // these stores.
            Memory.Write32(ctx.R0 + 100, ctx.R2);
            Memory.Write32(ctx.R0 + 96, ctx.R1);
            Memory.Write32(ctx.R0 + 88, ctx.R1);
            Memory.Write32(ctx.R0 + 92, ctx.R1);
            Memory.Write32(ctx.R0 + 68, ctx.R1);
            Memory.Write32(ctx.R0 + 76, ctx.R1);
            Memory.Write32(ctx.R0 + 72, ctx.R1);
            Memory.Write32(ctx.R0 + 84, ctx.R1);
            Memory.Write32(ctx.R0 + 80, ctx.R1);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202BA00);
            ctx.R2 = 34808692;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202BA04);
            ctx.R1 = 34768592;
            // R3 gets the word at the first global address ORed with the word at the second; the
            // third is ORed in below and the result is stored back at the first address, so bits
            // there are only added, never cleared.
            ctx.R3 = Loads.Word(ctx.R2);
            ctx.R1 = Loads.Word(ctx.R1);
            ctx.R3 |= ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202BA08);
            ctx.R1 = 34740284;
            ctx.R1 = Loads.Word(ctx.R1);
            uint orResult = (ctx.R1 | ctx.R3);
            // Only N and Z are updated, as a Thumb ORRS does; C and V keep their earlier values.
            ctx.N = (int)orResult < 0;
            ctx.Z = orResult == 0;
            ctx.R1 = orResult;
            Memory.Write32(ctx.R2, ctx.R1);
            // Link value read again at exit and compared with the entry link.
            var _retThumb4_sampledLink = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(_retThumb4_sampledLink, ((_retThumb4_sampledLink & 1) != 0));
            if ((_retThumb4_sampledLink & ~1u) != _retThumb4)
            {
                // A changed link that points inside this routine's own address range has no place
                // to continue and raises a jump error.
                if ((_retThumb4_sampledLink & ~1u) >= 0x0202B9BE && (_retThumb4_sampledLink & ~1u) < 0x0202BA0C)
                    throw Recomp.JumpError("FUN_0202B9BC", 0x0202B9F8, _retThumb4_sampledLink);
                var _retThumb4_returnTarget = ctx.R14;
                // Otherwise run the code at the new link, then pass TailJump the R14 seen before
                // that jump together with the entry link.
                Recomp.IndirectJump(ctx, _retThumb4_sampledLink);
                Recomp.TailJump(ctx, _retThumb4_returnTarget, _retThumb4);
            }
            // Copy bit 0 of R14 into CPSR bit 5, the ARM Thumb state bit: a link of 0x02001235
            // sets it, and 0x02001234 clears it.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        
        /// <summary>
        /// Expects R0 to hold the object address and returns that same address in R0; each helper
        /// call is guarded so that a zero field is skipped and a handled field is zeroed
        /// afterwards.
        /// </summary>
        public static void FUN_0202BA0C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202BA0C);
            uint _retThumb8 = ctx.R14 & ~1u;
            // When an unwind is being resumed, jump straight to the label of the pending address
            // instead of starting from the top; each listed address maps to the label that bears
            // the same address.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202BA1E)) { goto _resume_0202BA1E; }
                if (Recomp.TakePendingResume(0x0202BA22)) { goto _skip_0202BA22; }
                if (Recomp.TakePendingResume(0x0202BA2E)) { goto _resume_0202BA2E; }
                if (Recomp.TakePendingResume(0x0202BA32)) { goto _skip_0202BA32; }
                if (Recomp.TakePendingResume(0x0202BA3C)) { goto _resume_0202BA3C; }
                if (Recomp.TakePendingResume(0x0202BA40)) { goto _skip_0202BA40; }
                if (Recomp.TakePendingResume(0x0202BA4A)) { goto _resume_0202BA4A; }
                if (Recomp.TakePendingResume(0x0202BA4E)) { goto _skip_0202BA4E; }
                if (Recomp.TakePendingResume(0x0202BA58)) { goto _resume_0202BA58; }
                if (Recomp.TakePendingResume(0x0202BA5C)) { goto _skip_0202BA5C; }
                if (Recomp.TakePendingResume(0x0202BA66)) { goto _resume_0202BA66; }
                if (Recomp.TakePendingResume(0x0202BA6A)) { goto _skip_0202BA6A; }
            }
            // Fetch cost of the entry block only; each later block adds its own, so a resumed run
            // is not charged for blocks it skips.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA00, 7, thumb: true);
            Recomp.NoteBlock(ctx, 0x0202BA0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x0202BA0C);
            // Push R4 and LR as one 8-byte frame, with R4 at SP-8 and LR at SP-4; the pop at the
            // end reads them back from the same offsets.
            uint _pushBank_r13 = ctx.R13;
            uint _pushBank_r13_adjusted = _pushBank_r13 - 8;
            Memory.Write32(_pushBank_r13_adjusted, ctx.R4);
            Memory.Write32(_pushBank_r13_adjusted + 4, ctx.R14);
            // Subtracts the saving for two sequential stores from the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_pushBank_r13_adjusted, 2, true);
            ctx.R13 = _pushBank_r13 - 8;
            // R4 holds the object address for the rest of the routine, because R0 is reused for
            // each field value passed to the helpers.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202BA70);
            ctx.R0 = 34582060;
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4 + 88);
            // Compare with 0, where only Z decides the branch; C always ends set and V clear,
            // because subtracting 0 never borrows or overflows.
            uint cmp9_a = ctx.R0;
            uint cmp9_b = 0;
            uint cmp9_res = cmp9_a - cmp9_b;
            ctx.N = (int)cmp9_res < 0;
            ctx.Z = cmp9_res == 0;
            ctx.C = cmp9_a >= cmp9_b;
            ctx.V = (int)((cmp9_a ^ cmp9_b) & (cmp9_a ^ cmp9_res)) < 0;
            // A zero field skips both its call and its clear.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA22, true); goto _skip_0202BA22; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA00, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            // Return link just past the call, with bit 0 set for Thumb; the address given to
            // PushActiveCall matches the _resume label after the call.
            ctx.R14 = 0x0202BA1F;
            Recomp.PushActiveCall(0x0202BA1E);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this frame is not where the run resumes, return at
            // once, leaving the field as it was.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BA1E)) return;
            _resume_0202BA1E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA00, 1, thumb: true) + CPUTiming.FetchCycles(0x0202BA20, 1, thumb: true);
            ctx.R0 = 0;
            // The field is cleared only after its helper returns, so a run resumed at the label
            // above still zeroes it.
            Memory.Write32(ctx.R4 + 88, ctx.R0);
            _skip_0202BA22:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA20, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R4 + 68);
            uint cmp18_a = ctx.R0;
            uint cmp18_b = 0;
            uint cmp18_res = cmp18_a - cmp18_b;
            ctx.N = (int)cmp18_res < 0;
            ctx.Z = cmp18_res == 0;
            ctx.C = cmp18_a >= cmp18_b;
            ctx.V = (int)((cmp18_a ^ cmp18_b) & (cmp18_a ^ cmp18_res)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA32, true); goto _skip_0202BA32; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA20, 3, thumb: true);
            // Field 68 is used as a pointer: if the field holds A and the word at A holds B, the
            // routine called is the one at the address in the word at B+12, with R0 still A.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 12);
            uint call21_addr = ctx.R1;
            ctx.R14 = ((0x0202BA2C + 2) | 1);
            Scheduler.Cycles += CPUTiming.JumpCycles(call21_addr, ((call21_addr & 1) != 0));
            ctx.R14 = 0x0202BA2C + 2u | 1u;
            // LookupFunc maps the loaded address to its routine; bit 0 of that address chose Thumb
            // or ARM timing above.
            Recomp.LookupFunc(call21_addr)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BA2E)) return;
            _resume_0202BA2E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA20, 2, thumb: true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 68, ctx.R0);
            _skip_0202BA32:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA20, 3, thumb: true);
            // Fields 72 and 76 go to FUN_02023664, fields 80 and 84 go to FUN_0202364C, and field
            // 88 went to FUN_02026CE8.
            ctx.R0 = Loads.Word(ctx.R4 + 72);
            uint cmp31_a = ctx.R0;
            uint cmp31_b = 0;
            uint cmp31_res = cmp31_a - cmp31_b;
            ctx.N = (int)cmp31_res < 0;
            ctx.Z = cmp31_res == 0;
            ctx.C = cmp31_a >= cmp31_b;
            ctx.V = (int)((cmp31_a ^ cmp31_b) & (cmp31_a ^ cmp31_res)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA40, true); goto _skip_0202BA40; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA20, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202BA3D;
            Recomp.PushActiveCall(0x0202BA3C);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BA3C)) return;
            _resume_0202BA3C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA20, 2, thumb: true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 72, ctx.R0);
            _skip_0202BA40:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA40, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R4 + 80);
            uint cmp41_a = ctx.R0;
            uint cmp41_b = 0;
            uint cmp41_res = cmp41_a - cmp41_b;
            ctx.N = (int)cmp41_res < 0;
            ctx.Z = cmp41_res == 0;
            ctx.C = cmp41_a >= cmp41_b;
            ctx.V = (int)((cmp41_a ^ cmp41_b) & (cmp41_a ^ cmp41_res)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA4E, true); goto _skip_0202BA4E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA40, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202364C, true);
            ctx.R14 = 0x0202BA4B;
            Recomp.PushActiveCall(0x0202BA4A);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BA4A)) return;
            _resume_0202BA4A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA40, 2, thumb: true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 80, ctx.R0);
            _skip_0202BA4E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA40, 3, thumb: true);
            ctx.R0 = Loads.Word(ctx.R4 + 76);
            uint cmp48_a = ctx.R0;
            uint cmp48_b = 0;
            uint cmp48_res = cmp48_a - cmp48_b;
            ctx.N = (int)cmp48_res < 0;
            ctx.Z = cmp48_res == 0;
            ctx.C = cmp48_a >= cmp48_b;
            ctx.V = (int)((cmp48_a ^ cmp48_b) & (cmp48_a ^ cmp48_res)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA5C, true); goto _skip_0202BA5C; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA40, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202BA59;
            Recomp.PushActiveCall(0x0202BA58);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BA58)) return;
            _resume_0202BA58:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA40, 2, thumb: true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 76, ctx.R0);
            _skip_0202BA5C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA40, 2, thumb: true) + CPUTiming.FetchCycles(0x0202BA60, 1, thumb: true);
            ctx.R0 = Loads.Word(ctx.R4 + 84);
            uint cmp66_a = ctx.R0;
            uint cmp66_b = 0;
            uint cmp66_res = cmp66_a - cmp66_b;
            ctx.N = (int)cmp66_res < 0;
            ctx.Z = cmp66_res == 0;
            ctx.C = cmp66_a >= cmp66_b;
            ctx.V = (int)((cmp66_a ^ cmp66_b) & (cmp66_a ^ cmp66_res)) < 0;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202BA6A, true); goto _skip_0202BA6A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA60, 2, thumb: true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202364C, true);
            ctx.R14 = 0x0202BA67;
            Recomp.PushActiveCall(0x0202BA66);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202BA66)) return;
            _resume_0202BA66:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202BA60, 2, thumb: true);
            ctx.R0 = 0;
            Memory.Write32(ctx.R4 + 84, ctx.R0);
            _skip_0202BA6A:
            _loop_0202BA6A:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202BA60, 2, thumb: true);
            // Adding 0 copies the object address into R0 as the return value and sets N and Z from
            // it; C and V always end clear.
            uint _sub77_a = ctx.R4;
            uint _sub77_b = 0;
            uint _sub77_res = _sub77_a + _sub77_b;
            ctx.N = (int)_sub77_res < 0;
            ctx.Z = _sub77_res == 0;
            ctx.C = _sub77_res < _sub77_a;
            ctx.V = (int)((_sub77_a ^ _sub77_res) & (_sub77_b ^ _sub77_res)) < 0;
            ctx.R0 = _sub77_res;
            uint _popBank_r13 = ctx.R13;
            uint _popBank_r13_9 = _popBank_r13;
            // Pop R4 and the saved link from the frame pushed on entry, then release its 8 bytes.
            ctx.R4 = Memory.Read32(_popBank_r13_9);
            uint _popBank_lr = Memory.Read32(_popBank_r13_9 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_popBank_r13_9, 2, false);
            ctx.R13 = _popBank_r13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(_popBank_lr, ((_popBank_lr & 1) != 0));
            // The usual case: the popped link equals the entry link, so the routine ends.
            if ((_popBank_lr & ~1u) == _retThumb8) goto _ret_0202BB14;
            // A popped link that names a label in this routine continues at that label; 0x0202BA6A
            // leads back into the pop sequence.
            switch (_popBank_lr & ~1u)
            {
                case 0x0202BA22: goto _skip_0202BA22;
                case 0x0202BA2E: goto _resume_0202BA2E;
                case 0x0202BA32: goto _skip_0202BA32;
                case 0x0202BA40: goto _skip_0202BA40;
                case 0x0202BA4E: goto _skip_0202BA4E;
                case 0x0202BA5C: goto _skip_0202BA5C;
                case 0x0202BA6A: goto _loop_0202BA6A;
            }
            // Any other address inside the routine has no label and raises a jump error; an
            // address outside the routine is run as an indirect jump.
            if ((_popBank_lr & ~1u) >= 0x0202BA0E && (_popBank_lr & ~1u) < 0x0202BA74)
                throw Recomp.JumpError("FUN_0202BA0C", 0x0202BA6C, _popBank_lr);
            uint _popBank_returnTarget = ctx.R14;
            Recomp.IndirectJump(ctx, _popBank_lr);
            Recomp.TailJump(ctx, _popBank_returnTarget, _retThumb8);
            // Restore the Thumb state bit from bit 0 of the popped link before returning.
            _ret_0202BB14:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popBank_lr & 1u) << 5), 0xFF);
        }
    }
}
