/*
 * Pushes R3–R7 and the return address, calls the function whose address is loaded from offset 16
 * of the fixed address 0x020e4330, and uses the R0 it returns, plus 42, as the base for a
 * five-pass loop. Each pass sets bits 12–15 of the halfword at base+66 to 0xF when the pass index
 * equals the incoming R1, and to 0xE otherwise. It then copies that nibble into the halfwords at
 * base+64, base+2 and base+0 before moving the base on by 4. Cycle costs are charged to
 * Scheduler.Cycles per block, pending events are serviced at block starts, and a pending resume
 * re-enters at the call return or at a loop label. The final pop returns normally when the popped
 * address matches the entry R14, and otherwise dispatches to it indirectly.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Address: 0x020ba51c
        public static void FUN_020BA51C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020ba51c);
            // The entry return address with the Thumb bit cleared; the epilogue compares the
            // popped address against it to choose between a plain return and an indirect dispatch.
            uint caller_sentinel = ctx.R14 & ~1u;
            // When re-entered with a resume pending for one of the four addresses below, execution
            // continues at the matching label instead of running the prologue again.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020ba526u)) goto L0;
                if (Recomp.TakePendingResume(0x020ba534u)) goto L1;
                if (Recomp.TakePendingResume(0x020ba546u)) goto L2;
                if (Recomp.TakePendingResume(0x020ba552u)) goto L3;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba500u, 2, true) + CPUTiming.FetchCycles(0x020ba520u, 3, true);
            Recomp.NoteBlock(ctx, 0x020ba51cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ba51cu);
            {
                uint _sp = ctx.R13;
                // The six registers go below the current stack pointer in ascending order, so the
                // pop at the end reads them back from the same slots and takes the saved R14 from
                // the top slot as its return address.
                Memory.Write32(_sp - 24u, ctx.R3);
                Memory.Write32(_sp - 20u, ctx.R4);
                Memory.Write32(_sp - 16u, ctx.R5);
                Memory.Write32(_sp - 12u, ctx.R6);
                Memory.Write32(_sp - 8u, ctx.R7);
                Memory.Write32(_sp - 4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp - 24u, 6, true);
                ctx.R13 = _sp - 24u;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ba5acu);
            ctx.R0 = unchecked((uint)0x020e4330u);
            {
                uint _a = ctx.R1;
                uint _b = 0u;
                // Adding zero copies R1 into R4 with flags set; R4 keeps the index of the pass
                // that gets 0xF and is compared against the loop counter in R1 on every pass.
                uint _r = _a + _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = (int)((_a ^ _r) & (_b ^ _r)) < 0;
                ctx.R4 = _r;
            }
            ctx.R0 = Loads.Word(ctx.R0 + 16u);
            {
                uint _target = ctx.R0;
                // Bit 0 set marks a Thumb return address; its even form 0x020ba526 is the resume
                // point checked right after the call.
                ctx.R14 = 0x020ba527u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                ctx.R14 = 0x020ba527u;
                Recomp.LookupFunc(_target)(ctx);
                // If the callee is unwinding and this frame cannot resume at the return point,
                // control leaves without running the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020ba526u)) return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba520u, 7, true);
            // After the shifts below, R2 becomes 0xE000 and R3 becomes 0xF000; R5 clears bits
            // 12–15 of a halfword, so 0x1234 & R5 gives 0x0234.
            ctx.R2 = 14u;
            ctx.R3 = 15u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020ba5b0u);
            ctx.R5 = unchecked((uint)0xffff_0fffu);
            // R0 is the value returned by the call, so the first pass works at R0+42; R1 starts
            // the pass counter at 0.
            ctx.R0 = ctx.R0 + 42u;
            ctx.R1 = 0u;
            ctx.R2 = ctx.R2 << (12 & 31);
            ctx.R3 = ctx.R3 << (12 & 31);
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba520u, 2, true);
            Recomp.NoteBlock(ctx, 0x020ba534u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020ba534u);
            {
                // Only Z is computed because the branch below is its only use: a counter equal to
                // R4 picks 0xF, and any other value picks 0xE.
                uint _r = ctx.R4 - ctx.R1; ctx.Z = _r == 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ba546u, true);
                goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba520u, 4, true) + CPUTiming.FetchCycles(0x020ba540u, 3, true);
            ctx.R6 = ctx.R0;
            ctx.R6 += 66u;
            ctx.R6 = Loads.Halfword(ctx.R6);
            ctx.R6 = ctx.R6 & ctx.R5;
            ctx.R7 = ctx.R6;
            ctx.R7 = ctx.R7 | ctx.R3;
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ba552u, true);
                goto L3;
            }
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba540u, 6, true);
            ctx.R6 = ctx.R0;
            ctx.R6 += 66u;
            ctx.R6 = Loads.Halfword(ctx.R6);
            ctx.R6 = ctx.R6 & ctx.R5;
            ctx.R7 = ctx.R6;
            ctx.R7 = ctx.R7 | ctx.R2;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020ba540u, 7, true) + CPUTiming.FetchCycles(0x020ba560u, 16, true) + CPUTiming.FetchCycles(0x020ba580u, 16, true) + CPUTiming.FetchCycles(0x020ba5a0u, 5, true);
            ctx.R6 = ctx.R0;
            ctx.R6 += 66u;
            Memory.Write16(ctx.R6, (ushort)(ctx.R7));
            ctx.R7 = ctx.R0;
            ctx.R7 += 66u;
            ctx.R7 = Loads.Halfword(ctx.R7);
            ctx.R6 = ctx.R0;
            ctx.R6 += 64u;
            ctx.R6 = Loads.Halfword(ctx.R6);
            // The shift sequence isolates bits 12–15 of the halfword just stored: 0xF123 becomes
            // 0xF1230000, then 0xF, then 0xF0000000, then 0xF000, which is ORed into the masked
            // halfword at base+64.
            ctx.R7 = ctx.R7 << (16 & 31);
            ctx.R7 = ctx.R7 >> (28 & 31);
            ctx.R7 = ctx.R7 << (28 & 31);
            ctx.R6 = ctx.R6 & ctx.R5;
            ctx.R7 = ctx.R7 >> (16 & 31);
            ctx.R7 = ctx.R7 | ctx.R6;
            ctx.R6 = ctx.R0;
            ctx.R6 += 64u;
            Memory.Write16(ctx.R6, (ushort)(ctx.R7));
            ctx.R7 = ctx.R0;
            ctx.R7 += 64u;
            ctx.R7 = Loads.Halfword(ctx.R7);
            // The same nibble copy repeats from base+64 into base+2 and then from base+2 into
            // base+0, so all four halfwords end with this pass's nibble.
            ctx.R6 = Loads.Halfword(ctx.R0 + 2u);
            ctx.R1 = ctx.R1 + 1u;
            ctx.R7 = ctx.R7 << (16 & 31);
            ctx.R7 = ctx.R7 >> (28 & 31);
            ctx.R7 = ctx.R7 << (28 & 31);
            ctx.R6 = ctx.R6 & ctx.R5;
            ctx.R7 = ctx.R7 >> (16 & 31);
            ctx.R6 |= ctx.R7;
            Memory.Write16(ctx.R0 + 2u, (ushort)(ctx.R6));
            ctx.R7 = Loads.Halfword(ctx.R0 + 2u);
            ctx.R6 = Loads.Halfword(ctx.R0);
            // Shifting R1 left and then right by 16 keeps the counter to 16 bits.
            ctx.R1 = ctx.R1 << (16 & 31);
            ctx.R7 = ctx.R7 << (16 & 31);
            ctx.R7 = ctx.R7 >> (28 & 31);
            ctx.R7 = ctx.R7 << (28 & 31);
            ctx.R6 = ctx.R6 & ctx.R5;
            ctx.R7 = ctx.R7 >> (16 & 31);
            ctx.R6 |= ctx.R7;
            Memory.Write16(ctx.R0, (ushort)(ctx.R6));
            ctx.R1 = ctx.R1 >> (16 & 31);
            ctx.R0 = ctx.R0 + 4u;
            {
                uint _a = ctx.R1;
                uint _b = 5u;
                // C is set once R1 reaches 5, so the loop runs five passes with R1 = 0 to 4; with
                // R4 = 2, only the third pass, at base R0+50, gets 0xF.
                uint _r = _a - _b; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = (int)((_a ^ _b) & (_a ^ _r)) < 0;
            }
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020ba534u, true);
                goto L1;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020ba5a0u, 1, true);
            uint _popped;
            {
                uint _sp = ctx.R13;
                uint _a = _sp;
                ctx.R3 = Memory.Read32(_a);
                ctx.R4 = Memory.Read32(_a + 4u);
                ctx.R5 = Memory.Read32(_a + 8u);
                ctx.R6 = Memory.Read32(_a + 12u);
                ctx.R7 = Memory.Read32(_a + 16u);
                _popped = Memory.Read32(_a + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_a, 6, false);
                ctx.R13 = _sp + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_popped, (_popped & 1u) != 0u);
                if ((_popped & ~1u) != caller_sentinel) goto _indirect_1;
            }
            // Bit 0 of the return address sets the CPSR Thumb bit (0x20) for the state being
            // returned to.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popped & 1u) << 5), (byte)255);
            return;
            _indirect_1: ;
            // A popped address that differs from the entry one is matched against this routine's
            // own labels, and execution resumes at the matching one.
            switch (_popped & ~1u)
            {
                case 0x020ba526: goto L0;
                case 0x020ba534: goto L1;
                case 0x020ba546: goto L2;
                case 0x020ba552: goto L3;
            }
            _indirect_1_default: ;
            // Any other address inside this routine's range is not a label and raises JumpError;
            // an address outside it goes through IndirectJump, then TailJump gets the R14 saved
            // before that call and the entry sentinel.
            if (((_popped & ~1u) >= 0x020ba51e) && ((_popped & ~1u) < 0x020ba5b4)) throw Recomp.JumpError("FUN_020BA51C", 0x020ba5aau, _popped);
            {
                uint _return = ctx.R14;
                Recomp.IndirectJump(ctx, _popped);
                Recomp.TailJump(ctx, _return, caller_sentinel);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_popped & 1u) << 5), (byte)255);
            return;
        }
    }
}
