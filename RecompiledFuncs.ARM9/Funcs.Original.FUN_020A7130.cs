/*
 * Runs the Thumb routine at 0x20A7130 against the registers and memory held in a RecompContext. It
 * charges every fetch, jump and stack transfer to Scheduler.Cycles and lets due scheduler events
 * run at block starts. The single argument arrives in R0, is kept in R5 for the whole routine and
 * is passed as R0 to most callees, while a 48-byte stack frame holds locals whose addresses are
 * handed to callees. After three setup calls it loops R4 from 0 while R4 is signed-less than a
 * count read from R7+28, making a fixed series of calls on each pass. It returns 1 in R0 when the
 * loop completes, or 0xFFFFFFFF as soon as FUN_020A5BA0 returns a negative value. Every call is
 * bracketed by PushActiveCall and PopActiveCall, and the labels after calls let a pending resume
 * re-enter the body partway through.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes its argument in ctx.R0 and leaves its result in ctx.R0. R3 to R7 and R13 are
            /// restored from the stack before returning, while R1, R2 and the flags keep whatever
            /// the last callee or step left in them.
            /// </summary>
            public static void FUN_020A7130(RecompContext ctx) {
                // Function entry
                Recomp.NoteEntry(34238768 /* 0x20a7130 */);
                // The entry LR with the Thumb bit cleared, for example 0x20A713D becomes
                // 0x20A713C. The epilogue compares the popped return address against this value to
                // tell a normal return from a jump to some other address.
                uint globalReturnPoint = ctx.R14 & 0xFFFFFFFE;
                // When a resume is pending, each label address is offered to TakePendingResume in
                // turn, and the first one it accepts jumps straight to that label. This skips the
                // register push, so the code after the label works on the frame already at the
                // current R13.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34238780 /* 0x20a713c */)) goto l_lbl_020A713C;
                    if (Recomp.TakePendingResume(34238798 /* 0x20a714e */)) goto l_lbl_020A714E;
                    if (Recomp.TakePendingResume(34238806 /* 0x20a7156 */)) goto l_lbl_020A7156;
                    if (Recomp.TakePendingResume(34238818 /* 0x20a7162 */)) goto l_lbl_020A7162;
                    if (Recomp.TakePendingResume(34238828 /* 0x20a716c */)) goto l_lbl_020A716C;
                    if (Recomp.TakePendingResume(34238836 /* 0x20a7174 */)) goto l_lbl_020A7174;
                    if (Recomp.TakePendingResume(34238844 /* 0x20a717c */)) goto l_lbl_020A717C;
                    if (Recomp.TakePendingResume(34238850 /* 0x20a7182 */)) goto l_lbl_020A7182;
                    if (Recomp.TakePendingResume(34238864 /* 0x20a7190 */)) goto l_lbl_020A7190;
                    if (Recomp.TakePendingResume(34238870 /* 0x20a7196 */)) goto l_lbl_020A7196;
                    if (Recomp.TakePendingResume(34238878 /* 0x20a719e */)) goto l_lbl_020A719E;
                    if (Recomp.TakePendingResume(34238890 /* 0x20a71aa */)) goto l_lbl_020A71AA;
                    if (Recomp.TakePendingResume(34238900 /* 0x20a71b4 */)) goto l_lbl_020A71B4;
                    if (Recomp.TakePendingResume(34238906 /* 0x20a71ba */)) goto l_lbl_020A71BA;
                    if (Recomp.TakePendingResume(34238912 /* 0x20a71c0 */)) goto l_lbl_020A71C0;
                    if (Recomp.TakePendingResume(34238922 /* 0x20a71ca */)) goto l_lbl_020A71CA;
                    if (Recomp.TakePendingResume(34238930 /* 0x20a71d2 */)) goto l_lbl_020A71D2;
                    if (Recomp.TakePendingResume(34238944 /* 0x20a71e0 */)) goto l_lbl_020A71E0;
                    if (Recomp.TakePendingResume(34238962 /* 0x20a71f2 */)) goto l_lbl_020A71F2;
                    if (Recomp.TakePendingResume(34238982 /* 0x20a7206 */)) goto l_lbl_020A7206;
                    if (Recomp.TakePendingResume(34238988 /* 0x20a720c */)) goto l_lbl_020A720C;
                    if (Recomp.TakePendingResume(34238994 /* 0x20a7212 */)) goto l_lbl_020A7212;
                    if (Recomp.TakePendingResume(34238996 /* 0x20a7214 */)) goto l_lbl_020A7214;
                    if (Recomp.TakePendingResume(34239012 /* 0x20a7224 */)) goto l_lbl_020A7224;
                    if (Recomp.TakePendingResume(34239018 /* 0x20a722a */)) goto l_lbl_020A722A;
                    if (Recomp.TakePendingResume(34239024 /* 0x20a7230 */)) goto l_lbl_020A7230;
                    if (Recomp.TakePendingResume(34239026 /* 0x20a7232 */)) goto l_lbl_020A7232;
                }
                // Charges fetch cycles for the opening block and records the block. If the cycle
                // count has reached the next event, the scheduler handles events before any
                // register is changed.
                Scheduler.Cycles += CPUTiming.FetchCycles(34238752 /* 0x20a7120 */, 6, thumb: true);
                Recomp.NoteBlock(ctx, 34238768 /* 0x20a7130 */);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34238768 /* 0x20a7130 */);
                }
                // Pushes R3 to R7 and LR as six words below SP, with the lowest register at the
                // lowest address. The epilogue therefore restores them from offsets +0 to +20 in
                // the same order. SequentialSaving for the six-word run is subtracted from the
                // cycle count.
                uint tmp = ctx.R13;
                Memory.Write32(tmp - 24, ctx.R3);
                Memory.Write32(tmp - 20, ctx.R4);
                Memory.Write32(tmp - 16, ctx.R5);
                Memory.Write32(tmp - 12, ctx.R6);
                Memory.Write32(tmp - 8, ctx.R7);
                Memory.Write32(tmp - 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp - 24, 6, true);
                ctx.R13 = tmp - 24;
                // Reserves 48 bytes of locals, which places the saved registers at SP+48 to SP+71.
                // The frame holds the loop limit at [SP] and the FUN_020B0034 result at [SP+4],
                // and SP+8, SP+16, SP+24, SP+32 and SP+40 are passed by address.
                ctx.R13 = ctx.R13 - 48;
                // Adding 0 copies R0 into R5 in the same way as a flag-setting move, so C and V
                // always come out false. The same add-0 pattern is used below whenever R5 or R4 is
                // copied into an argument register.
                uint leftVal = ctx.R0;
                uint rightVal = (uint)(0);
                uint result = leftVal + rightVal;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = result < leftVal;
                ctx.V = ((int)(leftVal ^ result) & (int)(rightVal ^ result)) < 0;
                ctx.R5 = result;
                // FUN_020B0034 is called with the argument in R0 and the word at the argument's
                // offset 40 in R1.
                ctx.R1 = Loads.Word(ctx.R5 + 40);
                Scheduler.Cycles += CPUTiming.JumpCycles(34275380 /* 0x20b0034 */, thumb: true);
                // LR is set to the post-call address with bit 0 set to mark Thumb state. For
                // example, a return to 0x20A713C is written as 0x20A713D.
                ctx.R14 = 34238781 /* 0x20a713d */;
                Recomp.PushActiveCall(34238780 /* 0x20a713c */);
                Funcs.FUN_020B0034(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress when the callee returns, this method returns
                // immediately unless TryResumeAt accepts this post-call address. When it accepts,
                // execution continues at the label just below, as after a normal return.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238780 /* 0x20a713c */)) return;
                l_lbl_020A713C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238752 /* 0x20a7120 */, 2, thumb: true) + CPUTiming.FetchCycles(34238784 /* 0x20a7140 */, 7, thumb: true);
                // The FUN_020B0034 result is kept at [SP+4] and reused on every loop pass. The
                // word at its offset 4 becomes R7, which is passed to FUN_020A6E50 on each pass
                // and whose offset-28 word sets the loop limit.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R7 = Loads.Word(ctx.R0 + 4);
                ctx.R0 = ctx.R5;
                // R0 becomes the word at the argument's offset 140. Together with R1 = 0, this
                // forms the call to FUN_020A675C.
                uint leftVal1 = ctx.R0;
                uint rightVal1 = 140;
                uint result1 = leftVal1 + rightVal1;
                ctx.C = result1 < leftVal1;
                ctx.V = ((int)(leftVal1 ^ result1) & (int)(rightVal1 ^ result1)) < 0;
                ctx.R0 = result1;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = 0;
                uint result2 = 0;
                ctx.N = (int)result2 < 0;
                ctx.Z = result2 == 0;
                // The flag-setting move of 0 into R4 sets Z and clears N. R4 is the loop index
                // from here on and starts at 0.
                ctx.R4 = result2;
                Scheduler.Cycles += CPUTiming.JumpCycles(34236252 /* 0x20a675c */, thumb: true);
                ctx.R14 = 34238799 /* 0x20a714f */;
                Recomp.PushActiveCall(34238798 /* 0x20a714e */);
                Funcs.FUN_020A675C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238798 /* 0x20a714e */)) return;
                l_lbl_020A714E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238784 /* 0x20a7140 */, 4, thumb: true);
                // The value returned by FUN_020A675C goes to R1 and the address SP+40 to R0 for
                // FUN_020A67B4. Inside the loop the word at SP+44 is read back as a pointer, and
                // after the loop SP+40 is passed to FUN_020B0008 and FUN_020A414C.
                uint leftVal2 = ctx.R0;
                uint rightVal2 = 0;
                uint result3 = leftVal2 + rightVal2;
                ctx.N = (int)result3 < 0;
                ctx.Z = result3 == 0;
                ctx.C = result3 < leftVal2;
                ctx.V = ((int)(leftVal2 ^ result3) & (int)(rightVal2 ^ result3)) < 0;
                ctx.R1 = result3;
                ctx.R0 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(34236340 /* 0x20a67b4 */, thumb: true);
                ctx.R14 = 34238807 /* 0x20a7157 */;
                Recomp.PushActiveCall(34238806 /* 0x20a7156 */);
                Funcs.FUN_020A67B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238806 /* 0x20a7156 */)) return;
                l_lbl_020A7156:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238784 /* 0x20a7140 */, 5, thumb: true) + CPUTiming.FetchCycles(34238816 /* 0x20a7160 */, 1, thumb: true);
                // The loop limit is the word at R7+28, stored at [SP] and reread at every test.
                ctx.R0 = Loads.Word(ctx.R7 + 28);
                Memory.Write32(ctx.R13, ctx.R0);
                // The literal word 16777217 goes to [SP+32] and 0 goes to [SP+36]. This two-word
                // local is passed by address on every pass.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34239032 /* 0x20a7238 */);
                ctx.R0 = 16777217;
                Memory.Write32(ctx.R13 + 36, ctx.R4);
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                // Enters the loop at its test, so the body runs zero times when the limit is 0 or
                // negative.
                Scheduler.Cycles += CPUTiming.JumpCycles(34238996 /* 0x20a7214 */, thumb: true);
                goto l_lbl_020A7214;
            // Loop body, run once for each index R4. Each pass opens a new block, so pending
            // scheduler events can run here.
            l_lbl_020A7162:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238816 /* 0x20a7160 */, 5, thumb: true);
                Recomp.NoteBlock(ctx, 34238818 /* 0x20a7162 */);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 34238818 /* 0x20a7162 */);
                }
                // FUN_020A6E50 receives the R7 object, the current index in R1 and the address of
                // the SP+32 local in R2.
                ctx.R0 = ctx.R7;
                uint leftVal3 = ctx.R4;
                uint rightVal3 = 0;
                uint result4 = leftVal3 + rightVal3;
                ctx.N = (int)result4 < 0;
                ctx.Z = result4 == 0;
                ctx.C = result4 < leftVal3;
                ctx.V = ((int)(leftVal3 ^ result4) & (int)(rightVal3 ^ result4)) < 0;
                ctx.R1 = result4;
                ctx.R2 = ctx.R13 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(34238032 /* 0x20a6e50 */, thumb: true);
                ctx.R14 = 34238829 /* 0x20a716d */;
                Recomp.PushActiveCall(34238828 /* 0x20a716c */);
                Funcs.FUN_020A6E50(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238828 /* 0x20a716c */)) return;
                l_lbl_020A716C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238816 /* 0x20a7160 */, 4, thumb: true);
                // FUN_020A4810 is called with SP+24 and the saved FUN_020B0034 result from [SP+4].
                // The SP+24 local is then passed with the argument to FUN_020B0008, and afterwards
                // to FUN_020A414C.
                ctx.R1 = Loads.Word(ctx.R13 + 4);
                ctx.R0 = ctx.R13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(34228240 /* 0x20a4810 */, thumb: true);
                ctx.R14 = 34238837 /* 0x20a7175 */;
                Recomp.PushActiveCall(34238836 /* 0x20a7174 */);
                Funcs.FUN_020A4810(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238836 /* 0x20a7174 */)) return;
                l_lbl_020A7174:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238816 /* 0x20a7160 */, 4, thumb: true);
                uint leftVal4 = ctx.R5;
                uint rightVal4 = 0;
                uint result5 = leftVal4 + rightVal4;
                ctx.N = (int)result5 < 0;
                ctx.Z = result5 == 0;
                ctx.C = result5 < leftVal4;
                ctx.V = ((int)(leftVal4 ^ result5) & (int)(rightVal4 ^ result5)) < 0;
                ctx.R0 = result5;
                ctx.R1 = ctx.R13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336 /* 0x20b0008 */, thumb: true);
                ctx.R14 = 34238845 /* 0x20a717d */;
                Recomp.PushActiveCall(34238844 /* 0x20a717c */);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238844 /* 0x20a717c */)) return;
                l_lbl_020A717C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238816 /* 0x20a7160 */, 2, thumb: true) + CPUTiming.FetchCycles(34238848 /* 0x20a7180 */, 1, thumb: true);
                ctx.R0 = ctx.R13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508 /* 0x20a414c */, thumb: true);
                ctx.R14 = 34238851 /* 0x20a7183 */;
                Recomp.PushActiveCall(34238850 /* 0x20a7182 */);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238850 /* 0x20a7182 */)) return;
                l_lbl_020A7182:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238848 /* 0x20a7180 */, 7, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34239036 /* 0x20a723c */);
                // A second two-word local at SP+16 receives the literal 83886082 and the current
                // index. It then goes through the same FUN_020B0008 and FUN_020A414C pair as
                // SP+24.
                ctx.R0 = 83886082;
                ctx.R1 = ctx.R13 + 16;
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                uint leftVal5 = ctx.R5;
                uint rightVal5 = 0;
                uint result6 = leftVal5 + rightVal5;
                ctx.N = (int)result6 < 0;
                ctx.Z = result6 == 0;
                ctx.C = result6 < leftVal5;
                ctx.V = ((int)(leftVal5 ^ result6) & (int)(rightVal5 ^ result6)) < 0;
                ctx.R0 = result6;
                Memory.Write32(ctx.R13 + 20, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336 /* 0x20b0008 */, thumb: true);
                ctx.R14 = 34238865 /* 0x20a7191 */;
                Recomp.PushActiveCall(34238864 /* 0x20a7190 */);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238864 /* 0x20a7190 */)) return;
                l_lbl_020A7190:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238848 /* 0x20a7180 */, 3, thumb: true);
                ctx.R0 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508 /* 0x20a414c */, thumb: true);
                ctx.R14 = 34238871 /* 0x20a7197 */;
                Recomp.PushActiveCall(34238870 /* 0x20a7196 */);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238870 /* 0x20a7196 */)) return;
                l_lbl_020A7196:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238848 /* 0x20a7180 */, 4, thumb: true);
                // The SP+32 local, as left by FUN_020A6E50, is passed to FUN_020B0008. It is
                // passed to FUN_020A414C only on the failure path or once after the loop, not on
                // each pass.
                uint leftVal6 = ctx.R5;
                uint rightVal6 = 0;
                uint result7 = leftVal6 + rightVal6;
                ctx.N = (int)result7 < 0;
                ctx.Z = result7 == 0;
                ctx.C = result7 < leftVal6;
                ctx.V = ((int)(leftVal6 ^ result7) & (int)(rightVal6 ^ result7)) < 0;
                ctx.R0 = result7;
                ctx.R1 = ctx.R13 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336 /* 0x20b0008 */, thumb: true);
                ctx.R14 = 34238879 /* 0x20a719f */;
                Recomp.PushActiveCall(34238878 /* 0x20a719e */);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238878 /* 0x20a719e */)) return;
                l_lbl_020A719E:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238848 /* 0x20a7180 */, 1, thumb: true) + CPUTiming.FetchCycles(34238880 /* 0x20a71a0 */, 5, thumb: true);
                // FUN_020A5BA0 is called with R0 = argument, R1 = 3, R2 = 1 and R3 = 0. The
                // flag-setting move of 0 into R3 sets Z and clears N.
                uint leftVal7 = ctx.R5;
                uint rightVal7 = 0;
                uint result8 = leftVal7 + rightVal7;
                ctx.C = result8 < leftVal7;
                ctx.V = ((int)(leftVal7 ^ result8) & (int)(rightVal7 ^ result8)) < 0;
                ctx.R0 = result8;
                ctx.R1 = 3;
                ctx.R2 = 1;
                uint resultR3 = 0;
                ctx.N = (int)resultR3 < 0;
                ctx.Z = resultR3 == 0;
                ctx.R3 = resultR3;
                Scheduler.Cycles += CPUTiming.JumpCycles(34233248 /* 0x20a5ba0 */, thumb: true);
                ctx.R14 = 34238891 /* 0x20a71ab */;
                Recomp.PushActiveCall(34238890 /* 0x20a71aa */);
                Funcs.FUN_020A5BA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238890 /* 0x20a71aa */)) return;
                l_lbl_020A71AA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238880 /* 0x20a71a0 */, 2, thumb: true);
                // Compares the result with 0. N equal to V means signed >= 0 and goes to
                // 0x20A71C0, while a negative result such as 0xFFFFFFFF falls through to the
                // failure exit in the middle of the pass.
                uint leftVal8 = ctx.R0;
                uint rightVal8 = (uint)(0);
                uint result9 = leftVal8 - rightVal8;
                ctx.N = (int)result9 < 0;
                ctx.Z = result9 == 0;
                ctx.C = leftVal8 >= rightVal8;
                ctx.V = (((int)(leftVal8 ^ rightVal8) & (int)(leftVal8 ^ result9))) < 0;
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34238912 /* 0x20a71c0 */, thumb: true);
                    goto l_lbl_020A71C0;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34238880 /* 0x20a71a0 */, 3, thumb: true);
                // Failure exit: the SP+32 and SP+40 locals are passed to FUN_020A414C, in that
                // order, before returning.
                ctx.R0 = ctx.R13 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508 /* 0x20a414c */, thumb: true);
                ctx.R14 = 34238901 /* 0x20a71b5 */;
                Recomp.PushActiveCall(34238900 /* 0x20a71b4 */);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238900 /* 0x20a71b4 */)) return;
                l_lbl_020A71B4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238880 /* 0x20a71a0 */, 3, thumb: true);
                ctx.R0 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508 /* 0x20a414c */, thumb: true);
                ctx.R14 = 34238907 /* 0x20a71bb */;
                Recomp.PushActiveCall(34238906 /* 0x20a71ba */);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238906 /* 0x20a71ba */)) return;
                l_lbl_020A71BA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238880 /* 0x20a71a0 */, 3, thumb: true);
                // MVN of 0 gives 0xFFFFFFFF, which is -1 when read as signed, and sets N. The
                // remaining passes are abandoned.
                ctx.R0 = 0;
                uint result10 = ~ctx.R0;
                ctx.N = (int)result10 < 0;
                ctx.Z = result10 == 0;
                ctx.R0 = result10;
                Scheduler.Cycles += CPUTiming.JumpCycles(34239026 /* 0x20a7232 */, thumb: true);
                goto l_lbl_020A7232;
            // Reached when FUN_020A5BA0 returned a value >= 0.
            l_lbl_020A71C0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238912 /* 0x20a71c0 */, 5, thumb: true);
                // Sets R1 = ~0 = 0xFFFFFFFF and R0 = argument for FUN_020B0028.
                ctx.R1 = 0;
                uint leftVal9 = ctx.R5;
                uint rightVal9 = 0;
                uint result11 = leftVal9 + rightVal9;
                ctx.C = result11 < leftVal9;
                ctx.V = ((int)(leftVal9 ^ result11) & (int)(rightVal9 ^ result11)) < 0;
                ctx.R0 = result11;
                uint result12 = ~ctx.R1;
                ctx.N = (int)result12 < 0;
                ctx.Z = result12 == 0;
                ctx.R1 = result12;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275368 /* 0x20b0028 */, thumb: true);
                ctx.R14 = 34238923 /* 0x20a71cb */;
                Recomp.PushActiveCall(34238922 /* 0x20a71ca */);
                Funcs.FUN_020B0028(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238922 /* 0x20a71ca */)) return;
                l_lbl_020A71CA:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238912 /* 0x20a71c0 */, 4, thumb: true);
                // The value returned by FUN_020B0028 is passed on as R1 to FUN_020ADBCC, with the
                // argument in R0.
                ctx.R1 = ctx.R0;
                uint leftVal10 = ctx.R5;
                uint rightVal10 = 0;
                uint result13 = leftVal10 + rightVal10;
                ctx.N = (int)result13 < 0;
                ctx.Z = result13 == 0;
                ctx.C = result13 < leftVal10;
                ctx.V = ((int)(leftVal10 ^ result13) & (int)(rightVal10 ^ result13)) < 0;
                ctx.R0 = result13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34266060 /* 0x20adbcc */, thumb: true);
                ctx.R14 = 34238931 /* 0x20a71d3 */;
                Recomp.PushActiveCall(34238930 /* 0x20a71d2 */);
                Funcs.FUN_020ADBCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238930 /* 0x20a71d2 */)) return;
                l_lbl_020A71D2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238912 /* 0x20a71c0 */, 2, thumb: true);
                // A nonzero result from FUN_020ADBCC skips straight to FUN_020AFFCC and the index
                // increment. Only a zero result runs the block that works through R6.
                uint leftVal11 = ctx.R0;
                uint rightVal11 = (uint)(0);
                uint result14 = leftVal11 - rightVal11;
                ctx.N = (int)result14 < 0;
                ctx.Z = result14 == 0;
                ctx.C = leftVal11 >= rightVal11;
                ctx.V = (((int)(leftVal11 ^ rightVal11) & (int)(leftVal11 ^ result14))) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34238988 /* 0x20a720c */, thumb: true);
                    goto l_lbl_020A720C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34238912 /* 0x20a71c0 */, 5, thumb: true);
                // R6 is the second word of the SP+40 local that was set up before the loop.
                // FUN_020A4810 is then called with SP+8 and the address of the SP+32 local.
                ctx.R6 = Loads.Word(ctx.R13 + 44);
                ctx.R0 = ctx.R13 + 8;
                ctx.R1 = ctx.R13 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(34228240 /* 0x20a4810 */, thumb: true);
                ctx.R14 = 34238945 /* 0x20a71e1 */;
                Recomp.PushActiveCall(34238944 /* 0x20a71e0 */);
                Funcs.FUN_020A4810(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238944 /* 0x20a71e0 */)) return;
                l_lbl_020A71E0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238944 /* 0x20a71e0 */, 4, thumb: true);
                // Unsigned compare of the word at R6+32 against the word at R6+28. When +32 is
                // strictly greater (C set and Z clear), FUN_020A46C8 is skipped. Otherwise it is
                // called with R6+24 and twice the +28 word; for example, +28 = 4 and +32 = 4 give
                // R1 = 8, and +28 = 0 gives R1 = 0.
                ctx.R1 = Loads.Word(ctx.R6 + 28);
                ctx.R0 = Loads.Word(ctx.R6 + 32);
                uint leftVal12 = ctx.R0;
                uint rightVal12 = (uint)(ctx.R1);
                uint result15 = leftVal12 - rightVal12;
                ctx.Z = result15 == 0;
                ctx.C = leftVal12 >= rightVal12;
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34238962 /* 0x20a71f2 */, thumb: true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34238944 /* 0x20a71e0 */, 5, thumb: true);
                    ctx.R0 = ctx.R6;
                    uint leftVal13 = ctx.R0;
                    uint rightVal13 = 24;
                    uint result16 = leftVal13 + rightVal13;
                    ctx.V = ((int)(leftVal13 ^ result16) & (int)(rightVal13 ^ result16)) < 0;
                    ctx.R0 = result16;
                    // A left shift by 1 moves bit 31 into C, so a +28 word of 0x80000000 gives R1
                    // = 0 with C set.
                    uint result17 = ctx.R1 << 1 /* 0x1 */;
                    ctx.N = (int)result17 < 0;
                    ctx.Z = result17 == 0;
                    ctx.C = (ctx.R1 & 0x80000000) != 0;
                    ctx.R1 = result17;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34227912 /* 0x20a46c8 */, thumb: true);
                    ctx.R14 = 34238963 /* 0x20a71f3 */;
                    Recomp.PushActiveCall(34238962 /* 0x20a71f2 */);
                    Funcs.FUN_020A46C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238962 /* 0x20a71f2 */)) return;
                }
                l_lbl_020A71F2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238944 /* 0x20a71e0 */, 7, thumb: true);
                // The word at R6+28 is incremented and written back, and its old value selects an
                // 8-byte slot. The slot address is the word at R6+24 plus old*8; for example, base
                // 0x1000 with old value 3 gives 0x1018.
                ctx.R2 = Loads.Word(ctx.R6 + 28);
                ctx.R0 = ctx.R2 + 1;
                Memory.Write32(ctx.R6 + 28, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R6 + 24);
                ctx.R0 = ctx.R2 << 3;
                uint leftVal14 = ctx.R1;
                uint rightVal14 = (uint)(ctx.R0);
                uint result18 = leftVal14 + rightVal14;
                ctx.N = (int)result18 < 0;
                ctx.Z = result18 == 0;
                ctx.C = result18 < leftVal14;
                ctx.V = ((int)(leftVal14 ^ result18) & (int)(rightVal14 ^ result18)) < 0;
                ctx.R0 = result18;
                // Only a slot address of exactly 0 skips FUN_020A46E4. Any other address is passed
                // to it together with the SP+8 local.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34238982 /* 0x20a7206 */, thumb: true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34238976 /* 0x20a7200 */, 3, thumb: true);
                    ctx.R1 = ctx.R13 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34227940 /* 0x20a46e4 */, thumb: true);
                    ctx.R14 = 34238983 /* 0x20a7207 */;
                    Recomp.PushActiveCall(34238982 /* 0x20a7206 */);
                    Funcs.FUN_020A46E4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238982 /* 0x20a7206 */)) return;
                }
                l_lbl_020A7206:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238976 /* 0x20a7200 */, 3, thumb: true);
                // Both outcomes of the slot step reach here, and SP+8 is passed to FUN_020A414C.
                ctx.R0 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508 /* 0x20a414c */, thumb: true);
                ctx.R14 = 34238989 /* 0x20a720d */;
                Recomp.PushActiveCall(34238988 /* 0x20a720c */);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238988 /* 0x20a720c */)) return;
                // Reached by every pass that did not fail, including the nonzero-FUN_020ADBCC
                // shortcut. FUN_020AFFCC is called with the argument.
                l_lbl_020A720C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238976 /* 0x20a7200 */, 3, thumb: true);
                uint leftVal15 = ctx.R5;
                uint rightVal15 = 0;
                uint result19 = leftVal15 + rightVal15;
                ctx.N = (int)result19 < 0;
                ctx.Z = result19 == 0;
                ctx.C = result19 < leftVal15;
                ctx.V = ((int)(leftVal15 ^ result19) & (int)(rightVal15 ^ result19)) < 0;
                ctx.R0 = result19;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275276 /* 0x20affcc */, thumb: true);
                ctx.R14 = 34238995 /* 0x20a7213 */;
                Recomp.PushActiveCall(34238994 /* 0x20a7212 */);
                Funcs.FUN_020AFFCC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34238994 /* 0x20a7212 */)) return;
                l_lbl_020A7212:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238976 /* 0x20a7200 */, 1, thumb: true);
                // Advances the index without changing flags.
                ctx.R4 = ctx.R4 + 1;
                // Loop test: R4 minus [SP] sets N and V, and N different from V means signed R4 <
                // limit. For example, a limit of 2 runs indices 0 and 1; then 2 - 2 = 0 gives N =
                // V = false and the loop exits.
                l_lbl_020A7214:
                Scheduler.Cycles += CPUTiming.FetchCycles(34238976 /* 0x20a7200 */, 3, thumb: true);
                ctx.R0 = Loads.Word(ctx.R13);
                uint leftVal16 = ctx.R4;
                uint rightVal16 = (uint)(ctx.R0);
                uint result20 = leftVal16 - rightVal16;
                ctx.N = (int)result20 < 0;
                ctx.V = ((int)(leftVal16 ^ rightVal16) & (int)(leftVal16 ^ result20)) < 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34238818 /* 0x20a7162 */, thumb: true);
                    goto l_lbl_020A7162;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34238976 /* 0x20a7200 */, 3, thumb: true) + CPUTiming.FetchCycles(34239008 /* 0x20a7220 */, 2, thumb: true);
                // After the loop R4 is reused to hold SP+40. FUN_020B0008 receives the argument
                // and SP+40, then SP+32 and SP+40 go to FUN_020A414C in that order, with R4
                // carrying SP+40 across the first of those calls.
                ctx.R4 = ctx.R13 + 40;
                ctx.R0 = ctx.R5;
                uint leftVal17 = ctx.R4;
                uint rightVal17 = 0;
                uint result21 = leftVal17 + rightVal17;
                ctx.N = (int)result21 < 0;
                ctx.Z = result21 == 0;
                ctx.C = result21 < leftVal17;
                ctx.V = ((int)(leftVal17 ^ result21) & (int)(rightVal17 ^ result21)) < 0;
                ctx.R1 = result21;
                Scheduler.Cycles += CPUTiming.JumpCycles(34275336 /* 0x20b0008 */, thumb: true);
                ctx.R14 = 34239013 /* 0x20a7225 */;
                Recomp.PushActiveCall(34239012 /* 0x20a7224 */);
                Funcs.FUN_020B0008(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239012 /* 0x20a7224 */)) return;
                l_lbl_020A7224:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239008 /* 0x20a7220 */, 3, thumb: true);
                ctx.R0 = ctx.R13 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508 /* 0x20a414c */, thumb: true);
                ctx.R14 = 34239019 /* 0x20a722b */;
                Recomp.PushActiveCall(34239018 /* 0x20a722a */);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239018 /* 0x20a722a */)) return;
                l_lbl_020A722A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239008 /* 0x20a7220 */, 3, thumb: true);
                uint leftVal18 = ctx.R4;
                uint rightVal18 = 0;
                uint result22 = leftVal18 + rightVal18;
                ctx.N = (int)result22 < 0;
                ctx.Z = result22 == 0;
                ctx.C = result22 < leftVal18;
                ctx.V = ((int)(leftVal18 ^ result22) & (int)(rightVal18 ^ result22)) < 0;
                ctx.R0 = result22;
                Scheduler.Cycles += CPUTiming.JumpCycles(34226508 /* 0x20a414c */, thumb: true);
                ctx.R14 = 34239025 /* 0x20a7231 */;
                Recomp.PushActiveCall(34239024 /* 0x20a7230 */);
                Funcs.FUN_020A414C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34239024 /* 0x20a7230 */)) return;
                l_lbl_020A7230:
                Scheduler.Cycles += CPUTiming.FetchCycles(34239008 /* 0x20a7220 */, 1, thumb: true);
                // Success result: R0 = 1, with N and Z set from it as a flag-setting move would
                // set them.
                ctx.R0 = 1;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0;
                // Shared epilogue for both results, and also a target of the address switch below.
                l_lbl_020A7232:
                uint tmpRet43;
                do {
                    // Drops the 48 bytes of locals and reloads R3 to R7 and the return address
                    // from the six pushed words. SP then steps past those words, ending where it
                    // was at entry.
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34239008 /* 0x20a7220 */, 2, thumb: true);
                    uint tmpSp38 = ctx.R13 += 48;
                    ctx.R3 = Memory.Read32(tmpSp38 + 0);
                    ctx.R4 = Memory.Read32(tmpSp38 + 4);
                    ctx.R5 = Memory.Read32(tmpSp38 + 8);
                    ctx.R6 = Memory.Read32(tmpSp38 + 12);
                    ctx.R7 = Memory.Read32(tmpSp38 + 16);
                    tmpRet43 = Memory.Read32(tmpSp38 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(tmpSp38, 6, false);
                    ctx.R13 = tmpSp38 + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tmpRet43, (tmpRet43 & 1) != 0);
                    // A popped address equal to the entry LR, ignoring bit 0, ends the method
                    // normally.
                    if ((tmpRet43 & 0xFFFFFFFE) == globalReturnPoint) {
                        goto l_lbl_end;
                    }
                    // Otherwise, a popped address equal to one of these labels continues at that
                    // label inside this method.
                    switch (tmpRet43 & 0xFFFFFFFE) {
                        case 34238818 /* 0x20a7162 */ : goto l_lbl_020A7162;
                        case 34238912 /* 0x20a71c0 */ : goto l_lbl_020A71C0;
                        case 34238962 /* 0x20a71f2 */ : goto l_lbl_020A71F2;
                        case 34238982 /* 0x20a7206 */ : goto l_lbl_020A7206;
                        case 34238988 /* 0x20a720c */ : goto l_lbl_020A720C;
                        case 34238996 /* 0x20a7214 */ : goto l_lbl_020A7214;
                        case 34239026 /* 0x20a7232 */ : goto l_lbl_020A7232;
                    }
                    // Any other address from 0x20A7132 up to but not including 0x20A7240 throws
                    // JumpError. The subtraction is unsigned, so 0x20A7150 gives 30 and throws,
                    // while 0x20A7100 wraps to 0xFFFFFFCE and is treated as outside.
                    if ((tmpRet43 & 0xFFFFFFFE) - 34238770 /* 0x20a7132 */ < 270) {
                        throw Recomp.JumpError("FUN_020A7130", 34239028 /* 0x20a7234 */, tmpRet43);
                    }
                    // An address outside that range goes to IndirectJump. TailJump then receives
                    // the LR held before that jump and the entry return point, and break falls
                    // through to the CPSR update.
                    uint savedLr = ctx.R14;
                    Recomp.IndirectJump(ctx, tmpRet43);
                    Recomp.TailJump(ctx, savedLr, globalReturnPoint);
                    break;
                } while (true);
            // Copies bit 0 of the popped address into CPSR bit 5, the Thumb state bit. An odd
            // address such as 0x20A713D sets the bit, and an even address clears it.
            l_lbl_end:
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | (((tmpRet43 & 1)) << 5), 0xFF);
            }
        }
    }
}
