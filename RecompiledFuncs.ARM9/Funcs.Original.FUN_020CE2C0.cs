/*
 * Runs one routine on the ctx register state, charging cycles to the Scheduler and keeping a stack
 * frame in Memory. It saves R4–R7 and R14, reserves 292 more bytes, and keeps R5 (the incoming R0)
 * and R6 (the incoming R2) across its calls. It takes the signed larger of R1 and a word read at a
 * fixed address, passes that value to FUN_0200FBC4 with a buffer at SP+68, and branches on the
 * result of FUN_0202D504. A nonzero result leads to a second buffer at SP+4, a chain of calls on
 * R5+172 and an update of the flag word at R5+272. A zero result leads to calls on SP+132 that use
 * the words at R5+280 and R5+264, and both branches end in one epilogue that restores the saved
 * registers and follows the saved return word.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Arguments arrive in ctx.R0, R1 and R2. Results are left in ctx registers, and the return
        /// follows the word saved from R14 rather than the live ctx.R14.
        /// </summary>
        public static void FUN_020CE2C0(RecompContext ctx)
        {
            // Entry is noted before any resume handling, so it happens on fresh calls and on
            // resumes alike.
            Recomp.NoteEntry(34398912);
            // ra is the caller's return address with bit 0 cleared. The epilogue compares the
            // popped return word against it to tell a normal return from any other jump.
            var ra = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume checks one address and jumps to its
            // label, which skips the prologue. The labels sit after calls or at branch targets, so
            // the frame built earlier must still be in Memory.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34398932)) goto L0;
                if (Recomp.TakePendingResume(34398944)) goto L1;
                if (Recomp.TakePendingResume(34398954)) goto L2;
                if (Recomp.TakePendingResume(34398970)) goto L3;
                if (Recomp.TakePendingResume(34398982)) goto L4;
                if (Recomp.TakePendingResume(34398992)) goto L5;
                if (Recomp.TakePendingResume(34399004)) goto L6;
                if (Recomp.TakePendingResume(34399012)) goto L7;
                if (Recomp.TakePendingResume(34399022)) goto L8;
                if (Recomp.TakePendingResume(34399036)) goto L9;
                if (Recomp.TakePendingResume(34399054)) goto L10;
                if (Recomp.TakePendingResume(34399064)) goto L11;
                if (Recomp.TakePendingResume(34399074)) goto L12;
                if (Recomp.TakePendingResume(34399092)) goto L13;
                if (Recomp.TakePendingResume(34399104)) goto L14;
                if (Recomp.TakePendingResume(34399112)) goto L15;
                if (Recomp.TakePendingResume(34399118)) goto L16;
            }
            // The fetch of the opening instructions is charged before the event check, so events
            // due by this point run before the frame is built.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE2C0u, 9, true);
            Recomp.NoteBlock(ctx, 0x020CE2C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CE2C0);
            var ctx_R13_in = ctx.R13;
            // The five saved words occupy SP-20 up to SP-4, with R14 at the top. The epilogue
            // reads them back in the same order from the restored SP.
            var frame = ctx_R13_in-20;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame+4, ctx.R5);
            Memory.Write32(frame+8, ctx.R6);
            Memory.Write32(frame+12, ctx.R7);
            Memory.Write32(frame+16, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 5, true);
            ctx.R13 = ctx_R13_in-20;
            // Reserves 292 bytes of locals. The buffers used below live at SP+0, SP+4, SP+68 and
            // SP+132.
            ctx.R13 = ctx.R13-292;
            ctx.R5 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CE394);
            // R0 holds a fixed address. The word at offset 20 from it is compared with the
            // caller's R1.
            ctx.R0 = 34677132;
            ctx.R6 = ctx.R2;
            ctx.R4 = Loads.Word(ctx.R0+20);
            ctx.R0 = Loads.Word(ctx.R0+20);
            var ctx_R0_in = ctx.R0;
            var ctx_R1_in = ctx.R1;
            var firstLhs = ctx_R0_in;
            var firstRhs = ctx_R1_in;
            // This is a signed compare, and the taken case is GT (Z clear and N equal to V), so R4
            // keeps the loaded word only when it is strictly greater. For example, a loaded 5
            // against R1 = 3 leaves R4 = 5, while a loaded 3 against R1 = 3 sets R4 = 3 from R1;
            // R4 is the signed maximum.
            var firstDiff = (uint)((int)firstLhs - (int)firstRhs);
            ctx.N = (int)firstDiff < 0;
            ctx.Z = firstDiff == 0;
            ctx.V = (int)((firstLhs ^ firstRhs) & (firstLhs ^ firstDiff)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE2D4u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE2C0u, 1, true);
                ctx.R4 = ctx.R1;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020CE2C0u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CE398);
            ctx.R1 = 34677688;
            ctx.R0 = ctx.R13+68;
            ctx.R2 = ctx.R4;
            // R6 is copied into R3 through an add of zero. This sets N and Z from the value and
            // always leaves C and V false.
            var ctx_R6_in = ctx.R6;
            var argAddendA = 0u;
            var argSumA = ctx_R6_in + argAddendA;
            ctx.N = (int)argSumA < 0;
            ctx.Z = argSumA == 0;
            ctx.C = argSumA < ctx_R6_in;
            ctx.V = (int)((ctx_R6_in ^ argSumA) & (argAddendA ^ argSumA)) < 0;
            ctx.R3 = argSumA;
            // The call gets R0 = SP+68, R1 = a fixed address, R2 = the maximum from above and R3 =
            // the caller's R2.
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
            // The return address is one above the call-site address given to PushActiveCall, so
            // bit 0 is set. Every call below follows the same pattern.
            ctx.R14 = 34398945;
            Recomp.PushActiveCall(34398944);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            // During an unwind, TryResumeAt decides whether execution goes on at the next label or
            // this function returns at once, leaving its frame in place.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34398944)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34398944u, 5, true);
            ctx.R0 = ctx.R13+68;
            ctx.R1 = 0;
            // R7 is zeroed here, with N and Z set from zero, and it stays 0 until L12. On the
            // zero-result path it is passed as R2 to FUN_0202E01C.
            var zeroA = 0u;
            ctx.N = (int)zeroA < 0;
            ctx.Z = zeroA == 0;
            ctx.R7 = zeroA;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036, true);
            ctx.R14 = 34398955;
            Recomp.PushActiveCall(34398954);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34398954)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34398944u, 2, true);
            // Only Z is updated from the FUN_0202D504 result. Zero selects the SP+132 path at L10;
            // any other value continues with the second buffer.
            var ctx_R0_5 = ctx.R0;
            var resultA = ctx_R0_5;
            ctx.Z = resultA == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE34E, true);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34398944u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CE394);
            ctx.R0 = 34677132;
            // This reads the word at offset 0 of the same fixed address. The compare below again
            // leaves the signed larger of that word and R4 in R2, and R4 itself is unchanged.
            ctx.R2 = Loads.Word(ctx.R0);
            ctx.R0 = Loads.Word(ctx.R0);
            var ctx_R0_6 = ctx.R0;
            var ctx_R4_in = ctx.R4;
            var secondLhs = ctx_R0_6;
            var secondRhs = ctx_R4_in;
            var secondDiff = (uint)((int)secondLhs - (int)secondRhs);
            ctx.N = (int)secondDiff < 0;
            ctx.Z = secondDiff == 0;
            ctx.V = (int)((secondLhs ^ secondRhs) & (secondLhs ^ secondDiff)) < 0;
            if (!ctx.Z && ctx.N == ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE2FAu, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34398944u, 1, true);
                ctx.R2 = ctx.R4;
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34398944u, 3, true) + CPUTiming.FetchCycles(34398976u, 3, true);
            // From here R4 points at the second buffer at SP+4 and keeps doing so through L6,
            // where it is passed again.
            ctx.R4 = ctx.R13+4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CE39C);
            ctx.R1 = 34677652;
            ctx.R0 = ctx.R4;
            var ctx_R6_10 = ctx.R6;
            var argAddendB = 0u;
            var argSumB = ctx_R6_10 + argAddendB;
            ctx.N = (int)argSumB < 0;
            ctx.Z = argSumB == 0;
            ctx.C = argSumB < ctx_R6_10;
            ctx.V = (int)((ctx_R6_10 ^ argSumB) & (argAddendB ^ argSumB)) < 0;
            ctx.R3 = argSumB;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
            ctx.R14 = 34398983;
            Recomp.PushActiveCall(34398982);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34398982)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34398976u, 5, true);
            // R0 = R4 (SP+4). This add of zero sets only C and V, both false, and N and Z then
            // come from the zero loaded into R6.
            var ctx_R4_13 = ctx.R4;
            var argAddendC = 0u;
            var argSumC = ctx_R4_13 + argAddendC;
            ctx.C = argSumC < ctx_R4_13;
            ctx.V = (int)((ctx_R4_13 ^ argSumC) & (argAddendC ^ argSumC)) < 0;
            ctx.R0 = argSumC;
            ctx.R1 = 0;
            var zeroB = 0u;
            ctx.N = (int)zeroB < 0;
            ctx.Z = zeroB == 0;
            // R6 is zeroed here, so every later R6 use on this path passes 0 instead of the
            // caller's R2.
            ctx.R6 = zeroB;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036, true);
            ctx.R14 = 34398993;
            Recomp.PushActiveCall(34398992);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34398992)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(34398976u, 2, true);
            // The result is fully compared with zero, but only Z decides. A zero result goes
            // straight to the epilogue without touching any field of R5.
            var ctx_R0_16 = ctx.R0;
            var resultB = ctx_R0_16;
            var compareZero = 0u;
            var resultDiff = (uint)((int)resultB - (int)compareZero);
            ctx.N = (int)resultDiff < 0;
            ctx.Z = resultDiff == 0;
            ctx.C = resultB >= compareZero;
            ctx.V = (int)((resultB ^ compareZero) & (resultB ^ resultDiff)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE38E, true);
                goto L16;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34398976u, 4, true);
            ctx.R0 = ctx.R5;
            var ctx_R0_29 = ctx.R0;
            var baseValue = ctx_R0_29;
            // R5+172 is passed to FUN_0206BA94, and the same address is passed again to
            // FUN_020CE088 at L8.
            var offset172 = 172u;
            var offsetSum = (uint)((int)baseValue + (int)offset172);
            ctx.N = (int)offsetSum < 0;
            ctx.Z = offsetSum == 0;
            ctx.C = offsetSum < baseValue;
            ctx.V = (int)((baseValue ^ offsetSum) & (offset172 ^ offsetSum)) < 0;
            ctx.R0 = offsetSum;
            Scheduler.Cycles += CPUTiming.JumpCycles(33995412, true);
            ctx.R14 = 34399005;
            Recomp.PushActiveCall(34399004);
            Funcs.FUN_0206BA94(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399004)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(34398976u, 2, true) + CPUTiming.FetchCycles(34399008u, 2, true);
            // R0 is SP+4 again, and R1 is 0 taken from R6.
            ctx.R0 = ctx.R4;
            var ctx_R6_24 = ctx.R6;
            var argAddendD = 0u;
            var argSumD = ctx_R6_24 + argAddendD;
            ctx.N = (int)argSumD < 0;
            ctx.Z = argSumD == 0;
            ctx.C = argSumD < ctx_R6_24;
            ctx.V = (int)((ctx_R6_24 ^ argSumD) & (argAddendD ^ argSumD)) < 0;
            ctx.R1 = argSumD;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740264, true);
            ctx.R14 = 34399013;
            Recomp.PushActiveCall(34399012);
            Funcs.FUN_0202D5E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399012)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399008u, 5, true);
            // The FUN_0202D5E8 result is stored in the word at SP+0, and that slot's address is
            // passed to FUN_02023278 with R1 = 0.
            Memory.Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13;
            var ctx_R6_27 = ctx.R6;
            var argAddendE = 0u;
            var argSumE = ctx_R6_27 + argAddendE;
            ctx.N = (int)argSumE < 0;
            ctx.Z = argSumE == 0;
            ctx.C = argSumE < ctx_R6_27;
            ctx.V = (int)((ctx_R6_27 ^ argSumE) & (argAddendE ^ argSumE)) < 0;
            ctx.R1 = argSumE;
            Scheduler.Cycles += CPUTiming.JumpCycles(33698424, true);
            ctx.R14 = 34399023;
            Recomp.PushActiveCall(34399022);
            Funcs.FUN_02023278(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399022)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399008u, 7, true);
            // FUN_02023278's result becomes R1 for FUN_020CE088. The other arguments are R0 =
            // R5+172 and R2 and R3 both 0.
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0+172;
            ctx.R2 = ctx.R6;
            var ctx_R6_31 = ctx.R6;
            var argAddendF = 0u;
            var argSumF = (uint)((int)ctx_R6_31 + (int)argAddendF);
            ctx.N = (int)argSumF < 0;
            ctx.Z = argSumF == 0;
            ctx.C = argSumF < ctx_R6_31;
            ctx.V = (int)((ctx_R6_31 ^ argSumF) & (argAddendF ^ argSumF)) < 0;
            ctx.R3 = argSumF;
            Scheduler.Cycles += CPUTiming.JumpCycles(34398344, true);
            ctx.R14 = 34399037;
            Recomp.PushActiveCall(34399036);
            Funcs.FUN_020CE088(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399036)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399008u, 2, true) + CPUTiming.FetchCycles(34399040u, 7, true);
            // 17 shifted left by 4 gives offset 272. C takes bit 28 of 17, which is clear, so C
            // ends false.
            ctx.R1 = 17;
            var shifted = ctx.R1 << 4;
            ctx.C = (ctx.R1 & (1u << 28)) != 0;
            ctx.R1 = shifted;
            ctx.R2 = Loads.Word(ctx.R5+ctx.R1);
            ctx.R0 = 16;
            // Clears bit 4 (value 16) and sets bit 3 (value 8) in the word at R5+272, keeping all
            // other bits. For example, 0x10 becomes 0x08 and 0x1F becomes 0x0F.
            ctx.R2 = ctx.R2&~ctx.R0;
            ctx.R0 = 8;
            var flags = ctx.R0|ctx.R2;
            ctx.N = (int)flags < 0;
            ctx.Z = flags == 0;
            ctx.R0 = flags;
            Memory.Write32(ctx.R5+ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020CE38E, true);
            goto L16;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399040u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020CE3A0);
            // FUN_0200FBC4 is called again into SP+68, this time with a different fixed address
            // and R2 = the caller's R2.
            ctx.R1 = 34677560;
            ctx.R0 = ctx.R13+68;
            var ctx_R6_38 = ctx.R6;
            var argAddendG = 0u;
            var argSumG = (uint)((int)ctx_R6_38 + (int)argAddendG);
            ctx.N = (int)argSumG < 0;
            ctx.Z = argSumG == 0;
            ctx.C = argSumG < ctx_R6_38;
            ctx.V = (int)((ctx_R6_38 ^ argSumG) & (argAddendG ^ argSumG)) < 0;
            ctx.R2 = argSumG;
            Scheduler.Cycles += CPUTiming.JumpCycles(33618884, true);
            ctx.R14 = 34399065;
            Recomp.PushActiveCall(34399064);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399064)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399040u, 4, true) + CPUTiming.FetchCycles(34399072u, 1, true);
            // Passes SP+132, SP+68 and R7 (0 since L1) to FUN_0202E01C. SP+132 is the first
            // argument of every call from here through FUN_0202E040.
            ctx.R0 = ctx.R13+132;
            ctx.R1 = ctx.R13+68;
            var ctx_R7_8 = ctx.R7;
            var argAddendH = 0u;
            var argSumH = (uint)((int)ctx_R7_8 + (int)argAddendH);
            ctx.N = (int)argSumH < 0;
            ctx.Z = argSumH == 0;
            ctx.C = argSumH < ctx_R7_8;
            ctx.V = (int)((ctx_R7_8 ^ argSumH) & (argAddendH ^ argSumH)) < 0;
            ctx.R2 = argSumH;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876, true);
            ctx.R14 = 34399075;
            Recomp.PushActiveCall(34399074);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399074)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399072u, 9, true);
            // 70 shifted left by 2 is 280. R6 becomes the word at R5+280, and R7 keeps 280 so that
            // L13 can derive 264 from it.
            ctx.R7 = 70;
            ctx.R7 = ctx.R7<<2;
            ctx.R6 = Loads.Word(ctx.R5+ctx.R7);
            var ctx_R4_28 = ctx.R4;
            var one = 1u;
            // R1 = (R4 - 1) times the word at R5+280, keeping the low 32 bits; for example, R4 = 4
            // and a word of 12 give 3 × 12 = 36. C and V come from the subtraction, while N and Z
            // are then set from the constant 1, so both end clear.
            var countMinusOne = (uint)((int)ctx_R4_28 - (int)one);
            ctx.C = ctx_R4_28 >= one;
            ctx.V = (int)((ctx_R4_28 ^ one) & (ctx_R4_28 ^ countMinusOne)) < 0;
            ctx.R1 = countMinusOne;
            ctx.R0 = ctx.R13+132;
            var ctx_R6_35 = ctx.R6;
            var ctx_R1_49 = ctx.R1;
            var product = (uint)((int)ctx_R6_35 * (int)ctx_R1_49);
            ctx.R1 = product;
            var oneArg = 1u;
            ctx.N = (int)oneArg < 0;
            ctx.Z = oneArg == 0;
            ctx.R2 = oneArg;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743224, true);
            ctx.R14 = 34399093;
            Recomp.PushActiveCall(34399092);
            Funcs.FUN_0202E178(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399092)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399072u, 6, true);
            // 280 - 16 = 264. The word at R5+264 goes in R1, and R2 is the word read earlier from
            // R5+280.
            ctx.R7 = ctx.R7-16;
            ctx.R1 = Loads.Word(ctx.R5+ctx.R7);
            ctx.R0 = ctx.R13+132;
            var ctx_R6_41 = ctx.R6;
            var argAddendI = 0u;
            var argSumI = (uint)((int)ctx_R6_41 + (int)argAddendI);
            ctx.N = (int)argSumI < 0;
            ctx.Z = argSumI == 0;
            ctx.C = argSumI < ctx_R6_41;
            ctx.V = (int)((ctx_R6_41 ^ argSumI) & (argAddendI ^ argSumI)) < 0;
            ctx.R2 = argSumI;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260, true);
            ctx.R14 = 34399105;
            Recomp.PushActiveCall(34399104);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399104)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399104u, 4, true);
            // R5 is advanced by 172 for the rest of the routine. The epilogue reloads the caller's
            // R5 from the frame, so the change stays local.
            ctx.R5 = ctx.R5+172;
            var ctx_R5_7 = ctx.R5;
            var argAddendJ = 0u;
            var argSumJ = (uint)((int)ctx_R5_7 + (int)argAddendJ);
            ctx.N = (int)argSumJ < 0;
            ctx.Z = argSumJ == 0;
            ctx.C = argSumJ < ctx_R5_7;
            ctx.V = (int)((ctx_R5_7 ^ argSumJ) & (argAddendJ ^ argSumJ)) < 0;
            ctx.R0 = argSumJ;
            Scheduler.Cycles += CPUTiming.JumpCycles(34398896, true);
            ctx.R14 = 34399113;
            Recomp.PushActiveCall(34399112);
            Funcs.FUN_020CE2B0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399112)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(34399104u, 3, true);
            ctx.R0 = ctx.R13+132;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912, true);
            ctx.R14 = 34399119;
            Recomp.PushActiveCall(34399118);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34399118)) return;
            L16:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34399104u, 2, true);
            // The 292-byte local area is dropped first, so SP points at the saved words.
            ctx.R13 = ctx.R13+292;
            var restoredSp = ctx.R13;
            var frameBase = restoredSp;
            ctx.R4 = Memory.Read32(frameBase);
            ctx.R5 = Memory.Read32(frameBase+4);
            ctx.R6 = Memory.Read32(frameBase+8);
            ctx.R7 = Memory.Read32(frameBase+12);
            // The return target is the saved R14 word, not ctx.R14, because each call above
            // overwrote ctx.R14.
            var returnTarget = Memory.Read32(frameBase+16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frameBase, 5, false);
            ctx.R13 = restoredSp+20;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1) != 0);
            // A return to the caller's own address, ignoring bit 0, takes the direct exit to L17.
            if ((returnTarget & ~1u) == ra) goto L17;
            // A popped target equal to one of these addresses continues at the matching label
            // inside this function.
            switch (returnTarget & ~1u)
            {
            case 34398932: goto L0;
            case 34398970: goto L3;
            case 34399054: goto L10;
            case 34399118: goto L16;
            }
            // A target from 0x20CE2C2 up to 0x20CE3A3 that matches no label throws a JumpError
            // naming this function, the address 0x020CE390 and the target.
            if ((returnTarget & ~1u) - 0x20CE2C2 < 0xE2) throw Recomp.JumpError("FUN_020CE2C0", 0x020CE390, returnTarget);
            // Any other target goes through IndirectJump first, then TailJump with the ctx.R14
            // captured just before it and the caller's ra.
            var return_addr = ctx.R14;
            Recomp.IndirectJump(ctx, returnTarget);
            Recomp.TailJump(ctx, return_addr, ra);
            // This sets the CPSR T bit (bit 5) from bit 0 of the return address, so execution
            // continues in the matching ARM or Thumb state.
            L17:
            ctx.WriteCPSR(ctx.CPSR&~0x20u | (returnTarget & 1) << 5, 0xFF);
        }
    }
}
