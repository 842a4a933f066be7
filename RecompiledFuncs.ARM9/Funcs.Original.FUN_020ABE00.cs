/*
 * Looks up a two-word record in a bucketed linked-list table held in emulated memory and, when
 * asked, inserts it, all through the ARM registers in ctx. R0 points at a table header: its first
 * word sets the bucket mask and its word at offset 16 points at the bucket array. R1 points at the
 * record, R2 receives the bucket index and R3 receives the node visited before the match. An index
 * is derived from the record in stack scratch space by FUN_020A4810, FUN_020ABD3C and
 * FUN_020A414C, then the chain is walked. On a miss with a nonzero flag byte on the caller's
 * stack, the table may first be grown and the index derived again, and FUN_020ABD88 is then
 * called; each call return and loop head doubles as a resume label.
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
        public static void FUN_020ABE00(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20ABE00u);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped target against it to tell a normal return from any other jump.
            var _outerRet = ctx.R14 & ~1u;
            // When a resume is pending, execution re-enters at whichever label was recorded
            // instead of running the prologue, so each call-return address and each loop label has
            // to be listed here.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20ABE12u))
                    goto label_20abe12;
                if (Recomp.TakePendingResume(0x20ABE18u))
                    goto label_20abe18;
                if (Recomp.TakePendingResume(0x20ABE26u))
                    goto label_20abe26;
                if (Recomp.TakePendingResume(0x20ABE34u))
                    goto label_20abe34;
                if (Recomp.TakePendingResume(0x20ABE44u))
                    goto label_20abe44;
                if (Recomp.TakePendingResume(0x20ABE48u))
                    goto label_20abe48;
                if (Recomp.TakePendingResume(0x20ABE4Cu))
                    goto label_20abe4c;
                if (Recomp.TakePendingResume(0x20ABE72u))
                    goto label_20abe72;
                if (Recomp.TakePendingResume(0x20ABE7Cu))
                    goto label_20abe7c;
                if (Recomp.TakePendingResume(0x20ABE86u))
                    goto label_20abe86;
                if (Recomp.TakePendingResume(0x20ABE8Cu))
                    goto label_20abe8c;
                if (Recomp.TakePendingResume(0x20ABE9Au))
                    goto label_20abe9a;
                if (Recomp.TakePendingResume(0x20ABEA4u))
                    goto label_20abea4;
            }

            // The entry block's instruction fetches are charged up front, and queued scheduler
            // events run before any register or memory changes if the cycle budget is already
            // spent.
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE00u, 9, true);
            Recomp.NoteBlock(ctx, 0x20ABE00u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x20ABE00u);

            // FUN_020abe00
            ctx.R13 = ctx.R13 - 24;
            // Saves R3–R7 and the return address in a 24-byte frame; the epilogue reads the same
            // six words back in the same order, so the two must stay in step.
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R4);
            Memory.Write32(ctx.R13 + 8, ctx.R5);
            Memory.Write32(ctx.R13 + 12, ctx.R6);
            Memory.Write32(ctx.R13 + 16, ctx.R7);
            Memory.Write32(ctx.R13 + 20, ctx.R14);
            // Credits cycles back for the six stores being sequential accesses.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 6, true);
            // Reserves 16 bytes of scratch: sp+8 is used for the first index computation and sp+0
            // for the second one after growing.
            ctx.R13 = ctx.R13 - 16;
            // Keeps the table header in R5, the record in R6 and the index output pointer in R4 so
            // they survive the calls below.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R13 + 8;
            ctx.R6 = ctx.R1;
            ctx.R4 = ctx.R2;
            // A flag-setting add of zero is a register copy: the result equals the input, so C and
            // V always come out false and only N and Z depend on the value in R3.
            var _add__r3 = ctx.R3;
            var _add__imm = (uint)0;
            var _add__result = _add__r3 + _add__imm;
            ctx.N = ((int)_add__result) < 0;
            ctx.Z = _add__result == 0;
            ctx.C = _add__result < _add__r3;
            ctx.V = (int)((_add__r3 ^ _add__result) & (_add__imm ^ _add__result)) < 0;
            ctx.R7 = _add__result;
            // Every call follows the same pattern: charge the jump, set R14 to the return address
            // with bit 0 set for Thumb, record the active call, and on return either resume here
            // or leave if the stack is unwinding.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4810u, true);
            ctx.R14 = 0x020ABE13u;
            Recomp.PushActiveCall(0x020ABE12u);
            Funcs.FUN_020A4810(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE12u))
                return;
        label_20abe12:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE00u, 3, true);
            // R1 still holds the record pointer from entry, so FUN_020A4810 has already filled the
            // scratch at sp+8 from it; this call reads the same scratch and leaves a value in R0.
            ctx.R0 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABD3Cu, true);
            ctx.R14 = 0x020ABE19u;
            Recomp.PushActiveCall(0x020ABE18u);
            Funcs.FUN_020ABD3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE18u))
                return;
        label_20abe18:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE00u, 4, true) + CPUTiming.FetchCycles(address: 0x020ABE20u, 3, true);
            ctx.R1 = Loads.Word(ctx.R5);
            var _add__r1 = ctx.R1;
            var _add__imm0 = (uint)0x1;
            // Subtracts one from the header's first word; C is clear only when that word was 0.
            var _add__result0 = _add__r1 - _add__imm0;
            ctx.C = _add__r1 >= _add__imm0;
            ctx.V = (int)((_add__r1 ^ _add__imm0) & (_add__r1 ^ _add__result0)) < 0;
            ctx.R1 = _add__result0;
            // Masks the value into a bucket index. For example, with a first word of 16 the mask
            // is 15, so a value of 0x1234 gives index 4; the result stays below the first word
            // only when that word is a power of two.
            ctx.R0 = ctx.R0 & ctx.R1;
            ctx.N = ((int)(ctx.R0)) < 0;
            ctx.Z = ctx.R0 == 0;
            // The index is written to the caller's R2 output before FUN_020A414C is called on the
            // scratch area.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = ctx.R13 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020ABE27u;
            Recomp.PushActiveCall(0x020ABE26u);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE26u))
                return;
        label_20abe26:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE20u, 7, true);
            // Clears the predecessor output first, so a match found at the head of a bucket leaves
            // it at zero.
            ctx.R0 = 0;
            Memory.Write32(ctx.R7, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = Loads.Word(ctx.R5 + 16);
            // Scales the index to a byte offset into the word array at header+16; index 4 reads
            // the word at offset 16, which is the head node of that bucket or zero.
            ctx.R0 = ctx.R0 << 2;
            ctx.R0 = Loads.Word(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE48u, true);
            goto label_20abe48;
        label_20abe34:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE20u, 4, true);
            // Loop head: events can fire on each node visited, not only at entry.
            Recomp.NoteBlock(ctx, 0x020ABE34u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x020ABE34u);
            // The record's second word is compared first; the first word is checked only if the
            // second words are equal.
            ctx.R2 = Loads.Word(ctx.R0 + 4);
            ctx.R1 = Loads.Word(ctx.R6 + 4);
            var _sub__r2 = ctx.R2;
            var _sub__y = ctx.R1;
            var _sub__result1 = _sub__r2 - _sub__y;
            ctx.Z = _sub__result1 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE44u, true);
                goto label_20abe44;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE20u, 2, true) + CPUTiming.FetchCycles(address: 0x020ABE40u, 2, true);
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R6);
            var _sub__r21 = ctx.R2;
            var _sub__y0 = ctx.R1;
            var _sub__result2 = _sub__r21 - _sub__y0;
            ctx.Z = _sub__result2 == 0;
            // Both words equal means a match, and R0 leaves the loop still pointing at the
            // matching node.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE4Cu, true);
                goto label_20abe4c;
            }

        label_20abe44:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE40u, 2, true);
            // Before following the link at offset 12, the current node is stored as the
            // predecessor, so after a match the R3 output holds the node just before it.
            Memory.Write32(ctx.R7, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0 + 12);
        label_20abe48:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE40u, 2, true);
            // A zero link ends the chain; this check also covers a bucket that was empty from the
            // start.
            var _cond = ctx.R0;
            ctx.Z = _cond == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE34u, true);
                goto label_20abe34;
            }

        label_20abe4c:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE40u, 2, true);
            var _cmp_lhs = ctx.R0;
            var _cmp_rhs = (uint)0;
            var _cmp_result = _cmp_lhs - _cmp_rhs;
            ctx.N = ((int)_cmp_result) < 0;
            ctx.Z = _cmp_result == 0;
            ctx.C = _cmp_lhs >= _cmp_rhs;
            ctx.V = (int)((_cmp_lhs ^ _cmp_rhs) & (_cmp_lhs ^ _cmp_result)) < 0;
            // A nonzero R0 here is the matching node, which becomes the return value without any
            // insert.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABEA4u, true);
                goto label_20abea4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE40u, 4, true);
            // After the 24-byte push and 16-byte reservation, sp+40 is the stack pointer the
            // caller had on entry; its low byte is the first argument past R0–R3 under the ARM
            // calling convention. A zero byte turns a miss into a plain return of zero.
            ctx.R1 = ctx.R13 + 40;
            ctx.R1 = Memory.Read8(ctx.R1);
            var _cmp__r_region_3 = ctx.R1;
            var _cmp__r_region_30 = (uint)0x0;
            var _cmp__r_region_31 = _cmp__r_region_3 - _cmp__r_region_30;
            ctx.N = ((int)_cmp__r_region_31) < 0;
            ctx.Z = _cmp__r_region_31 == 0;
            ctx.C = _cmp__r_region_3 >= _cmp__r_region_30;
            ctx.V = (int)((_cmp__r_region_3 ^ _cmp__r_region_30) & (_cmp__r_region_3 ^ _cmp__r_region_31)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABEA4u, true);
                goto label_20abea4;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE40u, 4, true);
            // If the header's first two words differ, the insert goes ahead at once; only when
            // they are equal does the grow path run.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            var _sub__r10 = ctx.R1;
            var _sub__y1 = ctx.R0;
            var _sub__result10 = _sub__r10 - _sub__y1;
            ctx.Z = _sub__result10 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE9Au, true);
                goto label_20abe9a;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE60u, 3, true);
            // FUN_0200DFC8 is called with fixed arguments only when the header word at offset 12
            // is nonzero; when it is zero, that call is skipped.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            var _cmp__r_region_30_0 = ctx.R0;
            var _cmp__r_region_30_01 = (uint)0x0;
            var _cmp__r_region_30_02 = _cmp__r_region_30_0 - _cmp__r_region_30_01;
            ctx.N = ((int)_cmp__r_region_30_02) < 0;
            ctx.Z = _cmp__r_region_30_02 == 0;
            ctx.C = _cmp__r_region_30_0 >= _cmp__r_region_30_01;
            ctx.V = (int)((_cmp__r_region_30_0 ^ _cmp__r_region_30_01) & (_cmp__r_region_30_0 ^ _cmp__r_region_30_02)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABE72u, true);
                goto label_20abe72;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE60u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABEA8u);
            ctx.R0 = 0x0210A082u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABEACu);
            ctx.R1 = 0x0210A035u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABEB0u);
            ctx.R2 = 0x02109EE8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ABEB4u);
            ctx.R3 = (uint)0x1c1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200DFC8u, true);
            ctx.R14 = 0x020abe73u;
            Recomp.PushActiveCall(0x020ABE72u);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE72u))
                return;
        label_20abe72:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE60u, 5, true);
            // Calls FUN_020ABC9C with the header and twice its first word, e.g. 16 becomes 32; the
            // shift also sets N, Z and C as a flag-setting shift.
            ctx.R1 = Loads.Word(ctx.R5);
            var _add__r00 = ctx.R5;
            var _add__imm1 = (uint)0;
            var _add__result00 = _add__r00 + _add__imm1;
            ctx.V = (int)((_add__r00 ^ _add__result00) & (_add__imm1 ^ _add__result00)) < 0;
            ctx.R0 = _add__result00;
            var _lsl_result = ctx.R1 << 1;
            ctx.N = ((int)_lsl_result) < 0;
            ctx.Z = _lsl_result == 0;
            ctx.C = (ctx.R1 & 0x80000000) != 0;
            ctx.R1 = _lsl_result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABC9Cu, true);
            ctx.R14 = 0x020abe7d;
            Recomp.PushActiveCall(0x020ABE7Cu);
            Funcs.FUN_020ABC9C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE7Cu))
                return;
        label_20abe7c:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE60u, 2, true) + CPUTiming.FetchCycles(address: 0x020ABE80u, 3, true);
            // R7 is now reused as a pointer to the second scratch area at sp+0, so the predecessor
            // output pointer from entry is no longer used after this point.
            ctx.R7 = ctx.R13;
            ctx.R0 = ctx.R7;
            var _add__r01 = ctx.R6;
            var _add__imm2 = (uint)0;
            var _add__result01 = _add__r01 + _add__imm2;
            ctx.N = ((int)_add__result01) < 0;
            ctx.Z = _add__result01 == 0;
            ctx.C = _add__result01 < _add__r01;
            ctx.V = (int)((_add__r01 ^ _add__result01) & (_add__imm2 ^ _add__result01)) < 0;
            ctx.R1 = _add__result01;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4810u, true);
            ctx.R14 = 0x020abe87;
            Recomp.PushActiveCall(0x020ABE86u);
            Funcs.FUN_020A4810(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE86u))
                return;
        label_20abe86:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE80u, 3, true);
            var _add__r02 = ctx.R7;
            var _add__imm3 = (uint)0x0;
            var _add__result02 = _add__r02 + _add__imm3;
            ctx.N = ((int)_add__result02) < 0;
            ctx.Z = _add__result02 == 0;
            ctx.C = _add__result02 < _add__r02;
            ctx.V = (int)((_add__r02 ^ _add__result02) & (_add__imm3 ^ _add__result02)) < 0;
            ctx.R0 = _add__result02;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABD3Cu, true);
            ctx.R14 = 0x020abe8d;
            Recomp.PushActiveCall(0x020ABE8Cu);
            Funcs.FUN_020ABD3C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE8Cu))
                return;
        label_20abe8c:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE80u, 7, true);
            // The index is masked with the header's first word as it stands after the call to
            // FUN_020ABC9C, so with 16 grown to 32 the mask becomes 31, and the new index
            // overwrites the R2 output.
            ctx.R1 = Loads.Word(ctx.R5);
            ctx.R1 = ctx.R1 - 1;
            ctx.R0 = ctx.R0 & ctx.R1;
            Memory.Write32(ctx.R4, ctx.R0);
            var _add__r03 = ctx.R7;
            var _add__imm4 = (uint)0;
            var _add__result03 = _add__r03 + _add__imm4;
            ctx.N = ((int)_add__result03) < 0;
            ctx.Z = _add__result03 == 0;
            ctx.C = _add__result03 < _add__r03;
            ctx.V = (int)((_add__r03 ^ _add__result03) & (_add__imm4 ^ _add__result03)) < 0;
            ctx.R0 = _add__result03;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
            ctx.R14 = 0x020abe9b;
            Recomp.PushActiveCall(0x020ABE9Au);
            Funcs.FUN_020A414C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABE9Au))
                return;
        label_20abe9a:
            Scheduler.Cycles += CPUTiming.FetchCycles(address: 0x020ABE80u, 3, true) + CPUTiming.FetchCycles(address: 0x020ABEA0u, 2, true);
            // Passes the header, the index read back from the output and the record to
            // FUN_020ABD88; its R0 becomes this routine's result on the insert path.
            ctx.R1 = Loads.Word(ctx.R4);
            ctx.R0 = ctx.R5;
            var _add__r04 = ctx.R6;
            var _add__imm5 = (uint)0;
            var _add__result04 = _add__r04 + _add__imm5;
            ctx.N = ((int)_add__result04) < 0;
            ctx.Z = _add__result04 == 0;
            ctx.C = _add__result04 < _add__r04;
            ctx.V = (int)((_add__r04 ^ _add__result04) & (_add__imm5 ^ _add__result04)) < 0;
            ctx.R2 = _add__result04;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020ABD88u, true);
            ctx.R14 = 0x020abea5;
            Recomp.PushActiveCall(0x020ABEA4u);
            Funcs.FUN_020ABD88(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ABEA4u))
                return;
        label_20abea4:
            uint _bx_target;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(address: 0x020ABEA0u, 2, true);
                // Releases the scratch area before popping, so the saved words are read from where
                // the prologue wrote them.
                ctx.R13 = ctx.R13 + 16;
                var _bx_sp_local_0 = ctx.R13;
                var _bx_sp = _bx_sp_local_0;
                ctx.R3 = Memory.Read32(_bx_sp);
                ctx.R4 = Memory.Read32(_bx_sp + 4);
                ctx.R5 = Memory.Read32(_bx_sp + 8);
                ctx.R6 = Memory.Read32(_bx_sp + 12);
                ctx.R7 = Memory.Read32(_bx_sp + 16);
                // The saved R14 is popped straight into the branch target rather than into a
                // register; its bit 0 selects Thumb or ARM for the jump cost and for the CPSR.
                _bx_target = Memory.Read32(_bx_sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_bx_sp, 6, false);
                ctx.R13 = _bx_sp_local_0 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(_bx_target, (_bx_target & 1) != 0);
                // The normal case: the popped address is the caller's return address, so the loop
                // is left and the CPSR is updated.
                if ((_bx_target & ~1u) == _outerRet)
                    goto label_return;
                // A target inside this routine jumps back to the matching label; the epilogue
                // address itself re-runs this loop.
                switch (_bx_target & ~1u)
                {
                    case 0x20ABE34u: goto label_20abe34;
                    case 0x20ABE44u: goto label_20abe44;
                    case 0x20ABE48u: goto label_20abe48;
                    case 0x20ABE4Cu: goto label_20abe4c;
                    case 0x20ABE72u: goto label_20abe72;
                    case 0x20ABE9Au: goto label_20abe9a;
                    case 0x20ABEA4u: continue;
                }

                // Unsigned wraparound makes this one comparison cover 0x20ABE02 through 0x20ABEB7:
                // a target such as 0x20ABE10 gives 0xE and throws, while any address below the
                // start wraps to a large value and passes.
                if ((_bx_target & ~1u) - 0x20ABE02u < 0xB6u)
                    throw Recomp.JumpError("FUN_020ABE00", 0x20ABEA6u, _bx_target);

                // Any other target is run as an indirect jump and then treated as a tail call;
                // after the loop ends, control still reaches the CPSR update below.
                var _tc_returnTo = ctx.R14;
                Recomp.IndirectJump(ctx, _bx_target);
                Recomp.TailJump(ctx, _tc_returnTo, _outerRet);
                break;
            }

        // The Thumb bit (CPSR bit 5) is set from bit 0 of the return address.
        label_return:
            ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | (((_bx_target >> 0) & 1U) << 5), 0xff);
        }
    }
}
