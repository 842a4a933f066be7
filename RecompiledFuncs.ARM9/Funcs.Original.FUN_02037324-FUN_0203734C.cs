/*
 * Runs two ARM9 guest routines in C#, both built the same way: they save r3 and the link register
 * on the guest stack, make a fixed chain of calls with r0 or r1 cleared before most of them, then
 * return 0 in r0 and pop the saved words. FUN_02037324 makes five calls (FUN_020281F0 twice) and
 * passes a constant in r1 to the last one. FUN_0203734C makes only the first three of those calls.
 * Every call site adds cycles to the Scheduler and registers itself, so an interrupted run can
 * resume just after that call instead of restarting the routine.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02037324(RecompContext ctx) {
            Recomp.NoteEntry(33780516); // 0x02037324
            // Caller's return address with the Thumb bit cleared. The epilogue compares the popped
            // return address with it to choose between a plain return and an indirect jump.
            var funcReturn = ctx.R14 & ~1U;
            // On a resume, each TakePendingResume is tried in order. The call-site address that
            // matches jumps to the label right after that call, which skips the prologue and any
            // earlier calls.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33780522)) goto L1;
                if (Recomp.TakePendingResume(33780528)) goto L2;
                if (Recomp.TakePendingResume(33780534)) goto L3;
                if (Recomp.TakePendingResume(33780540)) goto L4;
                if (Recomp.TakePendingResume(33780546)) goto L5;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780512, 3, true); // 33780512h (0x02037320h)
            Recomp.NoteBlock(ctx, 33780516); // Ofs: 33780516h (0x02037324h)
            // Pending scheduler events are handled once the cycle counter reaches NextEvent,
            // before any guest register or memory changes.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780516); // Ofs: 33780516h (0x02037324h)
            var value = ctx.R13; // Reg: r13
            // Reserves 8 bytes, with r3 at sp+0 and the link register at sp+4. The epilogue reads
            // these words back from the same offsets.
            ctx.R13 = value - 8; // Reg: r13
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            // The link register gets the call-site address with bit 0 set (33780522 + 1 =
            // 33780523), which marks a Thumb return.
            ctx.R14 = 33780523;
            Recomp.PushActiveCall(33780522);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress, this routine ends here unless TryResumeAt accepts this
            // call site; if it does, execution falls through to L1.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780522)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780512, 3, true); // 33780512h (0x02037320h)
            // Clears r0 and sets the flags the way a flag-setting move of 0 would: Z is true and N
            // is false.
            value = 0; // 0h
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.R0 = value; // 0h
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768, false);
            ctx.R14 = 33780529;
            Recomp.PushActiveCall(33780528);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780528)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780512, 3, true); // 33780512h (0x02037320h)
            value = 0; // 0h
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.R1 = value; // 0h
            Scheduler.Cycles += CPUTiming.JumpCycles(33771184, true);
            ctx.R14 = 33780535;
            Recomp.PushActiveCall(33780534);
            Funcs.FUN_02034EB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780534)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780512, 3, true); // 33780512h (0x02037320h)
            value = 0; // 0h
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.R0 = value; // 0h
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768, false);
            ctx.R14 = 33780541;
            Recomp.PushActiveCall(33780540);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780540)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780512, 2, true); // 33780512h (0x02037320h)
            Scheduler.Cycles += CPUTiming.FetchCycles(33780544, 1, true); // 33780544h (0x02037340h)
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33780552); // Ldr, ofs: 33780552h (0x02037348h)
            // r1 receives the word whose load is charged at 33780552 on the line above. Only
            // FUN_02037324 makes this fifth call, and r0 still holds whatever the previous call
            // left there.
            ctx.R1 = 35244576; // 219CA20h
            Scheduler.Cycles += CPUTiming.JumpCycles(33763588, true);
            ctx.R14 = 33780547;
            Recomp.PushActiveCall(33780546);
            Funcs.FUN_02033104(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780546)) return;
            L5:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780544, 2, true); // 33780544h (0x02037340h)
            value = 0; // 0h
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.R0 = value; // 0h
            // Pops the frame: r3 is restored from sp+0, and the saved link register at sp+4
            // becomes the return address.
            var sp = ctx.R13; // Reg: r13
            ctx.R3 = Memory.Read32((uint)(sp + 0));
            var returnAddress = Memory.Read32((uint)(sp + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = sp + 8; // Reg: r13
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // When the popped address equals funcReturn, only the Thumb bit is applied below, and
            // control goes back to the C# caller.
            if ((returnAddress & ~1U) != funcReturn) {
                // Unsigned wraparound turns this single compare into a range test for 33780518
                // through 33780555 (33780518 + 38 = 33780556, the entry of FUN_0203734C), and a
                // return into that range raises a JumpError. An address below the range, such as
                // 33780516, wraps to a huge value and goes on to IndirectJump.
                if ((returnAddress & ~1U) - 33780518U < 38) {
                    throw Recomp.JumpError("FUN_02037324", 33780548, returnAddress);
                }
                // Any other address goes through IndirectJump. TailJump then receives the link
                // register as it stood before that jump, together with the entry-time funcReturn.
                var linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, funcReturn);
            }
            // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit, as a
            // branch-exchange would.
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnAddress & 1) << 5), 0xFF); // Bx
        }
        /// <summary>
        /// Uses the same frame, resume and epilogue scheme as FUN_02037324, but makes only the
        /// first three calls, with resume points at 33780562, 33780568 and 33780574.
        /// </summary>
        public static void FUN_0203734C(RecompContext ctx) {
            Recomp.NoteEntry(33780556); // 0x0203734C
            var funcReturn = ctx.R14 & ~1U;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33780562)) goto L1;
                if (Recomp.TakePendingResume(33780568)) goto L2;
                if (Recomp.TakePendingResume(33780574)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33780544, 3, true); // 33780544h (0x02037340h)
            Recomp.NoteBlock(ctx, 33780556); // Ofs: 33780556h (0x0203734Ch)
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33780556); // Ofs: 33780556h (0x0203734Ch)
            var value = ctx.R13; // Reg: r13
            ctx.R13 = value - 8; // Reg: r13
            Memory.Write32(ctx.R13 + 0, ctx.R3);
            Memory.Write32(ctx.R13 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
            ctx.R14 = 33780563;
            Recomp.PushActiveCall(33780562);
            Funcs.FUN_020A532C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780562)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780544, 3, true); // 33780544h (0x02037340h)
            value = 0; // 0h
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.R0 = value; // 0h
            Scheduler.Cycles += CPUTiming.JumpCycles(33718768, false);
            ctx.R14 = 33780569;
            Recomp.PushActiveCall(33780568);
            Funcs.FUN_020281F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780568)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33780544, 3, true); // 33780544h (0x02037340h)
            value = 0; // 0h
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.R1 = value; // 0h
            Scheduler.Cycles += CPUTiming.JumpCycles(33771184, true);
            ctx.R14 = 33780575;
            Recomp.PushActiveCall(33780574);
            Funcs.FUN_02034EB0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33780574)) return;
            L3:
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(33780544, 1, true); // 33780544h (0x02037340h)
            Scheduler.Cycles += CPUTiming.FetchCycles(33780576, 1, true); // 33780576h (0x02037360h)
            // Returns 0 in r0 with Z set and N clear, like the first routine.
            value = 0; // 0h
            ctx.N = (int)(value) < 0;
            ctx.Z = value == 0;
            ctx.R0 = value; // 0h
            var sp = ctx.R13; // Reg: r13
            ctx.R3 = Memory.Read32((uint)(sp + 0));
            var returnAddress = Memory.Read32((uint)(sp + 4));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
            ctx.R13 = sp + 8; // Reg: r13
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            if ((returnAddress & ~1U) != funcReturn) {
                // Rejects returns into 33780558 through 33780577 (33780558 + 20 = 33780578), which
                // is this routine's body past its first instruction.
                if ((returnAddress & ~1U) - 33780558U < 20) {
                    throw Recomp.JumpError("FUN_0203734C", 33780576, returnAddress);
                }
                var linkRegister = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, linkRegister, funcReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | ((returnAddress & 1) << 5), 0xFF); // Bx
        }
    }
}
