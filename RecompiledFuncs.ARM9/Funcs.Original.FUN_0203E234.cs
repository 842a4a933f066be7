/*
 * Runs a Thumb routine against the ARM9 register context and returns a 1 or 0 verdict in R0. It
 * saves R3–R6 and LR and reserves a 228-byte stack frame. It then calls FUN_0203C8C0 to fill a
 * buffer at SP+212 from the halfword that R0 points to, and branches on the buffer's byte at
 * offset 2. Type values 11 to 19 pick, through a byte table in emulated memory, one of four check
 * chains. Each chain calls FUN_02075FE4, FUN_02075F14, FUN_02075F7C or FUN_02075EAC one to three
 * times with R1 set to the buffer and R0 set to a separate stack area, then tests a byte or
 * halfword in that area. Every call is wrapped in PushActiveCall/PopActiveCall and followed by an
 * unwind check whose address matches a resume label at the top, so a run can re-enter just after
 * any call.
 */
using NTRModern;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {

        /// <summary>
        /// ctx carries the registers and flags: on entry R0 must hold an address with a readable
        /// halfword, and R14 holds the caller's return address with bit 0 marking Thumb state.
        /// </summary>
        public static void FUN_0203E234(RecompContext ctx)
        {
            NoteEntry(0x0203E234);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address against it to tell a normal return from a jump elsewhere.
            uint resumeTarget = ctx.R14 & ~1u;
            // When an earlier run unwound out of a callee, this skips the prologue and jumps to
            // the label matching the pending address. Those addresses are the return points after
            // each call plus the branch targets inside the routine.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x0203E246)) goto L0;
                if (TakePendingResume(0x0203E264)) goto L1;
                if (TakePendingResume(0x0203E270)) goto L2;
                if (TakePendingResume(0x0203E284)) goto L3;
                if (TakePendingResume(0x0203E28E)) goto L4;
                if (TakePendingResume(0x0203E298)) goto L5;
                if (TakePendingResume(0x0203E2A0)) goto L6;
                if (TakePendingResume(0x0203E2AA)) goto L7;
                if (TakePendingResume(0x0203E2BA)) goto L8;
                if (TakePendingResume(0x0203E2CA)) goto L9;
                if (TakePendingResume(0x0203E2D2)) goto L10;
                if (TakePendingResume(0x0203E2DC)) goto L11;
                if (TakePendingResume(0x0203E2EC)) goto L12;
                if (TakePendingResume(0x0203E2FC)) goto L13;
                if (TakePendingResume(0x0203E302)) goto L14;
                if (TakePendingResume(0x0203E304)) goto L15;
            }
            // Cycles for the entry block are charged before it runs, and pending scheduler events
            // are handled before the stack is touched.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e220, 6, true) + CPUTiming.FetchCycles(0x0203e240, 3, true);
            Recomp.NoteBlock(ctx, 0x0203E234);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) { HandleEvents(ctx, 0x0203E234); }
            uint sp_114 = ctx.R13;
            // Pushes R3–R6 and LR as five words with the lowest register at the lowest address;
            // with SP 0x02100000 they occupy 0x020FFFEC through 0x020FFFFC.
            uint sp_130 = sp_114 - 20;
            NTRModern.ARM9.Memory.Write32(sp_130, ctx.R3);
            NTRModern.ARM9.Memory.Write32(sp_130 + 4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sp_130 + 8, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sp_130 + 12, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sp_130 + 16, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_130, 5, true);
            ctx.R13 = sp_114 - 20;
            // The 228-byte frame holds every scratch area used below, from SP+0 up to the buffer
            // at SP+212; continuing the example, SP becomes 0x020FFF08.
            ctx.R13 = ctx.R13 - 228;
            ctx.R1 = ctx.R0;
            // R1 becomes the halfword read from the caller's R0 pointer and is the second argument
            // to FUN_0203C8C0.
            ctx.R1 = (uint)(Loads.Halfword(ctx.R1));
            // R6 keeps pointing at this buffer for the rest of the function, and every later call
            // passes it in R1.
            ctx.R6 = ctx.R13 + 212;
            // Adding zero models a flag-setting register move, so C and V come out false. The zero
            // load that follows then leaves N false and Z true.
            uint tmp0 = ctx.R6;
            uint rn3 = 0;
            uint tmp1 = tmp0 + rn3;
            ctx.C = (tmp1 < tmp0);
            ctx.V = ((int)((tmp0 ^ tmp1) & (rn3 ^ tmp1))) < 0;
            ctx.R0 = tmp1;
            uint val5 = 0;
            ctx.N = ((int)(val5)) < 0;
            ctx.Z = (val5) == 0;
            // R4 holds the result and starts at 0, so every early exit to L15 returns 0.
            ctx.R4 = val5;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203c8c0, true);
            // The return address has bit 0 set to mark Thumb state, and 0x0203E246 is the site
            // recorded for resuming.
            ctx.R14 = 0x0203E247;
            PushActiveCall(0x0203E246);
            Funcs.FUN_0203C8C0(ctx);
            PopActiveCall();
            // If an unwind is in progress and cannot resume at this site, the function returns at
            // once without running its epilogue.
            if (IsUnwinding && !TryResumeAt(0x0203E246)) { return; }
L0:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e240, 4, true);
            // Reads the type byte at buffer offset 2 and rebases it so that 11 maps to index 0.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R6 + 2);
            ctx.R0 = ctx.R0 - 11;
            uint rn12 = ctx.R0;
            uint rm24 = 8;
            uint val14 = rn12 - rm24;
            ctx.Z = val14 == 0;
            ctx.C = (rn12 >= rm24);
            // This is an unsigned "higher than 8" test, so only original values 11 to 19 go on. A
            // value of 20 gives 9 and exits; a value of 10 wraps to 0xFFFFFFFF and also exits with
            // result 0.
            if (ctx.C && !ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e240, 6, true);
            // The index selects a byte from the table at 0x0203E25A; for example, type 14 gives
            // index 3 and reads 0x0203E25D.
            ctx.R0 = ctx.R0 + 0x0203e254;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6);
            // The shift pair sign-extends from bit 15, so a byte from 0 to 255 passes through
            // unchanged.
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)(((int)ctx.R0) >> 16);
            // The table byte is an offset from 0x0203E25C. An offset of 8 reaches 0x0203E264 (L1),
            // 50 reaches L4, 68 reaches L6 and 118 reaches L10.
            uint dest0 = 0x0203E25C + ctx.R0;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(dest0, true);
            uint _switch0 = dest0 & ~1u;
            // The four accepted targets are split at 0x0203E28E into two small switches; any other
            // computed target falls through to the error below.
            if (_switch0 <= 0x0203e28e)
            {
                switch (_switch0)
                {
                    case 0x0203e264: goto L1;
                    case 0x0203e28e: goto L4;
                    default: break;
                }
            }
            else
            {
                switch (_switch0)
                {
                    case 0x0203e2a0: goto L6;
                    case 0x0203e2d2: goto L10;
                    default: break;
                }
            }
            // A table byte that leads outside the four chains stops execution, reporting the
            // table-branch address and the computed destination.
            throw SwitchError("FUN_0203E234", 0x0203E258, dest0);
L1:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e260, 6, true);
            // The first chain uses two areas for FUN_02075FE4. This one starts at SP+158.
            ctx.R5 = ctx.R13 + 156;
            ctx.R5 = ctx.R5 + 2;
            ctx.R0 = ctx.R5;
            uint rn9 = ctx.R6;
            uint rm16 = 0;
            uint val11 = rn9 + rm16;
            ctx.N = ((int)(val11)) < 0;
            ctx.Z = (val11) == 0;
            ctx.C = (val11 < rn9);
            ctx.V = ((int)((rn9 ^ val11) & (rm16 ^ val11))) < 0;
            ctx.R1 = val11;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075fe4, true);
            ctx.R14 = 0x0203E271;
            PushActiveCall(0x0203E270);
            Funcs.FUN_02075FE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E270)) { return; }
L2:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e260, 4, true);
            // R5 moves to SP+201; a nonzero byte there returns 0.
            ctx.R5 = ctx.R5 + 43;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
            uint val23 = ctx.R0;
            ctx.Z = (val23) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e260, 4, true) + CPUTiming.FetchCycles(0x0203e280, 2, true);
            // The second FUN_02075FE4 area starts at SP+106, and its tested byte sits 45 bytes on,
            // at SP+151.
            ctx.R5 = ctx.R13 + 104;
            ctx.R5 = ctx.R5 + 2;
            ctx.R0 = ctx.R5;
            uint rn24 = ctx.R6;
            uint rm34 = 0;
            uint val30 = rn24 + rm34;
            ctx.N = ((int)(val30)) < 0;
            ctx.Z = (val30) == 0;
            ctx.C = (val30 < rn24);
            ctx.V = ((int)((rn24 ^ val30) & (rm34 ^ val30))) < 0;
            ctx.R1 = val30;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075fe4, true);
            ctx.R14 = 0x0203E285;
            PushActiveCall(0x0203E284);
            Funcs.FUN_02075FE4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E284)) { return; }
L3:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e280, 4, true);
            ctx.R5 = ctx.R5 + 45;
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5);
            uint val12 = ctx.R0;
            ctx.Z = (val12) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            // Both tested bytes were zero, so the chain ends at L14 with result 1.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e280, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e302, true);
            goto L14;
L4:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e280, 5, true);
            // The second chain makes a single FUN_02075F14 call into SP+96 and tests the byte at
            // SP+101.
            ctx.R5 = ctx.R13 + 96;
            ctx.R0 = ctx.R5;
            uint rn28 = ctx.R6;
            uint rm38 = 0;
            uint val34 = rn28 + rm38;
            ctx.N = ((int)(val34)) < 0;
            ctx.Z = (val34) == 0;
            ctx.C = (val34 < rn28);
            ctx.V = ((int)((rn28 ^ val34) & (rm38 ^ val34))) < 0;
            ctx.R1 = val34;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075f14, true);
            ctx.R14 = 0x0203E299;
            PushActiveCall(0x0203E298);
            Funcs.FUN_02075F14(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E298)) { return; }
L5:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e280, 3, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 5);
            uint val27 = ctx.R0;
            ctx.Z = (val27) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e280, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e302, true);
            goto L14;
L6:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2a0, 5, true);
            // The third chain calls FUN_02075F7C three times, into SP+84, SP+72 and SP+60. The
            // tested offsets differ: +5, +8 and +9.
            ctx.R5 = ctx.R13 + 84;
            ctx.R0 = ctx.R5;
            uint rn40 = ctx.R6;
            uint rm52 = 0;
            uint val46 = rn40 + rm52;
            ctx.N = ((int)(val46)) < 0;
            ctx.Z = (val46) == 0;
            ctx.C = (val46 < rn40);
            ctx.V = ((int)((rn40 ^ val46) & (rm52 ^ val46))) < 0;
            ctx.R1 = val46;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075f7c, true);
            ctx.R14 = 0x0203E2ab;
            PushActiveCall(0x0203E2AA);
            Funcs.FUN_02075F7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E2AA)) { return; }
L7:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2a0, 3, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 5);
            uint val41 = ctx.R0;
            ctx.Z = (val41) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2a0, 5, true);
            // Reached only when the byte at SP+89 was zero.
            ctx.R5 = ctx.R13 + 72;
            ctx.R0 = ctx.R5;
            uint rn44 = ctx.R6;
            uint rm56 = 0;
            uint val50 = rn44 + rm56;
            ctx.N = ((int)(val50)) < 0;
            ctx.Z = (val50) == 0;
            ctx.C = (val50 < rn44);
            ctx.V = ((int)((rn44 ^ val50) & (rm56 ^ val50))) < 0;
            ctx.R1 = val50;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075f7c, true);
            ctx.R14 = 0x0203E2bb;
            PushActiveCall(0x0203E2BA);
            Funcs.FUN_02075F7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E2BA)) { return; }
L8:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2a0, 3, true);
            // The byte tested here is at SP+80.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 8);
            uint val55 = ctx.R0;
            ctx.Z = (val55) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2c0, 5, true);
            // Last area of this chain; its byte at SP+69 decides between 0 and 1.
            ctx.R5 = ctx.R13 + 60;
            ctx.R0 = ctx.R5;
            uint rn60 = ctx.R6;
            uint rm72 = 0;
            uint val66 = rn60 + rm72;
            ctx.N = ((int)(val66)) < 0;
            ctx.Z = (val66) == 0;
            ctx.C = (val66 < rn60);
            ctx.V = ((int)((rn60 ^ val66) & (rm72 ^ val66))) < 0;
            ctx.R1 = val66;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075f7c, true);
            ctx.R14 = 0x0203E2cb;
            PushActiveCall(0x0203E2CA);
            Funcs.FUN_02075F7C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E2CA)) { return; }
L9:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2c0, 3, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 9);
            uint val61 = ctx.R0;
            ctx.Z = (val61) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2c0, 1, true);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e302, true);
            goto L14;
L10:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2c0, 5, true);
            // The fourth chain calls FUN_02075EAC three times, into SP+40, SP+20 and SP+0. It
            // tests the byte at +5, the byte at +17 and the halfword at +18.
            ctx.R5 = ctx.R13 + 40;
            ctx.R0 = ctx.R5;
            uint rn64 = ctx.R6;
            uint rm76 = 0;
            uint val70 = rn64 + rm76;
            ctx.N = ((int)(val70)) < 0;
            ctx.Z = (val70) == 0;
            ctx.C = (val70 < rn64);
            ctx.V = ((int)((rn64 ^ val70) & (rm76 ^ val70))) < 0;
            ctx.R1 = val70;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075eac, true);
            ctx.R14 = 0x0203E2dd;
            PushActiveCall(0x0203E2DC);
            Funcs.FUN_02075EAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E2DC)) { return; }
L11:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2c0, 2, true) + CPUTiming.FetchCycles(0x0203e2e0, 1, true);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 5);
            uint val62 = ctx.R0;
            ctx.Z = (val62) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2e0, 5, true);
            // Reached only when the byte at SP+45 was zero.
            ctx.R5 = ctx.R13 + 20;
            ctx.R0 = ctx.R5;
            uint rn80 = ctx.R6;
            uint rm96 = 0;
            uint val86 = rn80 + rm96;
            ctx.N = ((int)(val86)) < 0;
            ctx.Z = (val86) == 0;
            ctx.C = (val86 < rn80);
            ctx.V = ((int)((rn80 ^ val86) & (rm96 ^ val86))) < 0;
            ctx.R1 = val86;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075eac, true);
            ctx.R14 = 0x0203E2ed;
            PushActiveCall(0x0203E2EC);
            Funcs.FUN_02075EAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E2EC)) { return; }
L12:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2e0, 3, true);
            // The byte tested here is at SP+37.
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 17);
            uint val82 = ctx.R0;
            ctx.Z = (val82) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2e0, 5, true);
            // The last area starts at the frame's lowest address.
            ctx.R5 = ctx.R13;
            ctx.R0 = ctx.R5;
            uint rn96 = ctx.R6;
            uint rm112 = 0;
            uint val106 = rn96 + rm112;
            ctx.N = ((int)(val106)) < 0;
            ctx.Z = (val106) == 0;
            ctx.C = (val106 < rn96);
            ctx.V = ((int)((rn96 ^ val106) & (rm112 ^ val106))) < 0;
            ctx.R1 = val106;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02075eac, true);
            ctx.R14 = 0x0203E2fd;
            PushActiveCall(0x0203E2FC);
            Funcs.FUN_02075EAC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0203E2FC)) { return; }
L13:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e2e0, 2, true) + CPUTiming.FetchCycles(0x0203e300, 1, true);
            // This step tests a halfword rather than a byte, at SP+18; zero falls through into
            // L14.
            ctx.R0 = (uint)(Loads.Halfword(ctx.R5 + 18));
            uint val93 = ctx.R0;
            ctx.Z = (val93) == 0;
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0203e304, true);
                goto L15;
            }
// Every chain whose tests all read zero arrives here and sets the result to 1.
L14:;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0203e300, 1, true);
            ctx.R4 = 1;
L15:;
            uint valLR;
            uint _switch1;
            // The epilogue runs in a loop. If the popped return address is a label inside this
            // routine, control goes there instead of leaving, and only a return to L15 itself
            // repeats the loop.
            do {
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203e300, 3, true);
                uint rn104 = ctx.R4;
                uint rm120 = 0;
                uint val114 = rn104 + rm120;
                ctx.N = ((int)(val114)) < 0;
                ctx.Z = (val114) == 0;
                ctx.C = (val114 < rn104);
                ctx.V = ((int)((rn104 ^ val114) & (rm120 ^ val114))) < 0;
                // The result moves from R4 into R0, and the flags reflect it: Z is true exactly
                // when the result is 0.
                ctx.R0 = val114;
                // Freeing the frame brings SP back to the saved block. In the example, 0x020FFF08
                // plus 228 gives 0x020FFFEC, and after the pops SP is 0x02100000 again.
                ctx.R13 = ctx.R13 + 228;
                uint val119 = ctx.R13;
                uint sp_244 = val119;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(sp_244);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(sp_244 + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(sp_244 + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(sp_244 + 12);
                valLR = NTRModern.ARM9.Memory.Read32(sp_244 + 16);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_244, 5, false);
                ctx.R13 = val119 + 20;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(valLR, (valLR & 1) != 0);
                // A return to the address the caller supplied takes the normal exit at L16.
                if (((valLR & ~1u) == resumeTarget)) goto L16;
                _switch1 = valLR & ~1u;
                // The `break` after the first switch leaves the loop, so addresses at or below
                // 0x0203E2A0 never reach the while condition.
                if (_switch1 <= 0x0203e2a0)
                {
                    switch (_switch1)
                    {
                        case 0x0203e264: goto L1;
                        case 0x0203e28e: goto L4;
                        case 0x0203e2a0: goto L6;
                        default: break;
                    }
                    break;
                }
                switch (_switch1)
                {
                    case 0x0203e2d2: goto L10;
                    case 0x0203e302: goto L14;
                    default: break;
                }
            } while (_switch1 == 0x0203e304);
            // Any other address inside the routine's span is not a valid re-entry point and raises
            // JumpError.
            if ((valLR & ~1u) >= 0x0203e236 && (valLR & ~1u) <= 0x0203e309)
                throw JumpError("FUN_0203E234", 0x0203e308, valLR);
            // An address outside the routine is followed as an indirect jump, then TailJump gets
            // the R14 value read before that jump along with the caller's return target.
            uint nextPC3 = ctx.R14; IndirectJump(ctx, valLR); TailJump(ctx, nextPC3, resumeTarget);
// Reached only when the popped return address matched the caller's R14.
L16:;
            // CPSR bit 5 is the Thumb (T) bit. 0xFFFFFFDF clears it, and bit 0 of the popped
            // return address sets it again.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((valLR & 1) << 5), 0xFF);
        }

        }
    }
}
