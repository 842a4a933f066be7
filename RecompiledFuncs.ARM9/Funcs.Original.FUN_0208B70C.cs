/*
 * Runs one emulated ARM9 Thumb routine on the RecompContext registers and the emulated memory, and
 * charges fetch and bus cycles to the ARM9 scheduler as it goes. It copies a 14-byte table into a
 * local frame and picks a byte pair from it using the mode in R1. It then writes status fields
 * into the object passed in R0. A global word, the mode and the results of the guest calls decide
 * which FUN_02087204 or FUN_02087294 call ends the work. Each guest call is wrapped in
 * PushActiveCall and PopActiveCall, so an unwind can leave the routine and later re-enter at the
 * matching label.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// The guest registers carry the arguments. R0 is the object whose fields at offsets 14
            /// to 22 are written. R1 is a mode that indexes the byte-pair table. R2, when nonzero,
            /// replaces a looked-up halfword. R3 is kept on the stack for FUN_02089DD8. The routine
            /// returns by popping the saved link register at L22.
            /// </summary>
            public static void FUN_0208B70C(RecompContext ctx) {
                Recomp.NoteEntry(34125580);
                // Holds the caller's return address with bit 0 cleared. L22 compares the popped
                // return address with it to tell a normal return from a jump to a label or an
                // indirect jump.
                var thumb = ctx.R14 & ~1u;
                // When a resume is pending, control jumps straight to the label whose address
                // matches and skips the prologue. The registers and stack frame must then already
                // hold the state they had when the routine was left at that point.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(34125602)) goto L0;
                    if (Recomp.TakePendingResume(34125624)) goto L1;
                    if (Recomp.TakePendingResume(34125644)) goto L2;
                    if (Recomp.TakePendingResume(34125658)) goto L3;
                    if (Recomp.TakePendingResume(34125660)) goto L4;
                    if (Recomp.TakePendingResume(34125664)) goto L5;
                    if (Recomp.TakePendingResume(34125666)) goto L6;
                    if (Recomp.TakePendingResume(34125686)) goto L7;
                    if (Recomp.TakePendingResume(34125694)) goto L8;
                    if (Recomp.TakePendingResume(34125732)) goto L9;
                    if (Recomp.TakePendingResume(34125766)) goto L10;
                    if (Recomp.TakePendingResume(34125792)) goto L11;
                    if (Recomp.TakePendingResume(34125796)) goto L12;
                    if (Recomp.TakePendingResume(34125820)) goto L13;
                    if (Recomp.TakePendingResume(34125832)) goto L14;
                    if (Recomp.TakePendingResume(34125844)) goto L15;
                    if (Recomp.TakePendingResume(34125848)) goto L16;
                    if (Recomp.TakePendingResume(34125850)) goto L17;
                    if (Recomp.TakePendingResume(34125856)) goto L18;
                    if (Recomp.TakePendingResume(34125862)) goto L19;
                    if (Recomp.TakePendingResume(34125896)) goto L20;
                    if (Recomp.TakePendingResume(34125924)) goto L21;
                    if (Recomp.TakePendingResume(34125928)) goto L22;
                }
                // Charges the fetch of the entry block first. HandleEvents then runs only if the
                // cycle count has reached the scheduler's next event.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125568, 5 + 5, true) + CPUTiming.FetchCycles(34125600, 1, true);
                Recomp.NoteBlock(ctx, 34125580);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34125580);
                // Pushes R3–R7 and LR as six words, lowest register at the lowest address, below
                // the entry stack pointer. L22 reads them back from the same layout.
                var entrySp = ctx.R13;
                var pushBase = entrySp - 24;
                NTRModern.ARM9.Memory.Write32(pushBase, ctx.R3);
                NTRModern.ARM9.Memory.Write32(pushBase + 4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(pushBase + 8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(pushBase + 12, ctx.R6);
                NTRModern.ARM9.Memory.Write32(pushBase + 16, ctx.R7);
                NTRModern.ARM9.Memory.Write32(pushBase + 20, ctx.R14);
                // The six stores are sequential, so the sequential-access saving is taken back off
                // the cycles charged.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(pushBase, 6, true);
                ctx.R13 = entrySp - 24;
                // Reserves 152 bytes of locals. SP..SP+8 hold stack arguments for FUN_02094104,
                // SP+12 holds the caller's R3 and SP+16 holds mode*2. SP+20 keeps a byte read
                // after FUN_02094104. SP+24 starts a byte buffer whose copied table begins at
                // SP+25, and SP+40 onward is a record filled by FUN_0206B9A8.
                ctx.R13 = ctx.R13 - 152;
                // From here on, R6 keeps the mode, R4 the R2 argument and R5 the object pointer.
                // R7 gets a fixed base whose words at 68, 100, 104 and 116 are used later.
                ctx.R6 = ctx.R1;
                ctx.R4 = ctx.R2;
                // R1 = SP+25 is the copy destination, R2 is a fixed source address, and R0 = 14 is
                // the byte count for the loop at L0.
                ctx.R1 = ctx.R13 + 24;
                ctx.R5 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125932);
                ctx.R7 = 35282072;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125936);
                ctx.R2 = 34538068;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R3);
                ctx.R1 = ctx.R1 + 1;
                ctx.R0 = 14;
                // Copies one byte per pass until R0 counts down to zero, so exactly 14 bytes land
                // at SP+25 through SP+38. Because each pass jumps back to L0, HandleEvents can run
                // between bytes.
                L0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125600, 6, true);
                Recomp.NoteBlock(ctx, 34125602);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34125602);
                ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R2);
                ctx.R2 += 1;
                NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)ctx.R3);
                ctx.R1 += 1;
                var countLeft = ctx.R0 - 1;
                ctx.Z = countLeft == 0;
                ctx.R0 = countLeft;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125602, true);
                    goto L0;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125600, 2 + 1, true);
                // A nonzero word at R7+116 skips all other work. Status 10 is written to R5+14
                // through L4, then L21 clears the halfword at R5+16 before returning.
                ctx.R0 = Loads.Word(ctx.R7 + 116);
                var flagCheck = ctx.R0 - 0;
                ctx.Z = flagCheck == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ flagCheck)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125624, true);
                    goto L1;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125600, 2, true);
                ctx.R0 = 10;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125660, true);
                goto L4;
                // The table is read as byte pairs indexed by mode, and SP+16 keeps mode*2 for
                // later reads. The byte at SP+26+mode*2 becomes the halfword at R5+22; for mode 4
                // that is SP+34. Its partner at SP+25+mode*2 (SP+33 for mode 4) is tested at L12
                // and L20.
                L1:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125600, 4, true) + CPUTiming.FetchCycles(34125632, 4, true);
                ctx.R1 = ctx.R13 + 24;
                ctx.R0 = ctx.R6 << 1;
                ctx.R1 = ctx.R1 + 2;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                // Only mode 4 consults FUN_020620FC; every other mode goes straight to L6.
                var modeDiff = ctx.R6 - 4;
                ctx.N = (int)modeDiff < 0;
                ctx.Z = modeDiff == 0;
                ctx.C = ctx.R6 >= 4;
                ctx.V = (int)((ctx.R6 ^ 4) & (ctx.R6 ^ modeDiff)) < 0;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 22, (ushort)ctx.R0);
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125666, true);
                    goto L6;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125632, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33956092, true);
                // R14 gets the call-site address plus one, with bit 0 marking Thumb state. After
                // the call, an unwind that cannot resume at this site makes the routine return at
                // once. Every later call follows the same pattern.
                ctx.R14 = 34125645;
                Recomp.PushActiveCall(34125644);
                Funcs.FUN_020620FC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125644)) return;
                // A zero result from FUN_020620FC runs through L5 into L6, like the other modes. A
                // nonzero result calls FUN_02087204 with the word at R7+104, 1 and 18, then exits
                // through L4 with status 6.
                L2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125632, 2, true);
                var callResult = ctx.R0 - 0;
                ctx.Z = callResult == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ callResult)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125664, true);
                    goto L5;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125632, 5, true);
                ctx.R0 = Loads.Word(ctx.R7 + 104);
                ctx.R1 = 1;
                ctx.R2 = unchecked((uint)(int)18);
                ctx.N = ((int)(ctx.R2)) < 0;
                ctx.Z = ctx.R2 == 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34107908, true);
                ctx.R14 = 34125659;
                Recomp.PushActiveCall(34125658);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125658)) return;
                L3:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125632, 1, true);
                ctx.R0 = 6;
                // Shared early exit. It writes the status byte in R0 (10 or 6) to R5+14, then L21
                // zeroes the halfword at R5+16.
                L4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125632, 2, true);
                NTRModern.ARM9.Memory.Write8(ctx.R5 + 14, (byte)ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125924, true);
                goto L21;
                // Only charges cycles; execution continues into L6.
                L5:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125664, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125666, true);
                // Status 6 is written here on every path that goes on to call FUN_02089DD8.
                L6:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125664, 4, true);
                ctx.R0 = 6;
                NTRModern.ARM9.Memory.Write8(ctx.R5 + 14, (byte)ctx.R0);
                // A nonzero R2 argument is used as is. A zero makes the routine read a signed
                // halfword from 176-byte records indexed by the word at R7+104; for example, index
                // 3 reads the halfword at 35282666 + 528.
                ctx.Z = ctx.R4 == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125686, true);
                    goto L7;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125664, 6, true);
                ctx.R1 = Loads.Word(ctx.R7 + 104);
                ctx.R0 = 176;
                ctx.R2 = ctx.R1;
                // The signed multiply gives the same low 32 bits as an unsigned one, so large
                // indexes wrap the same way.
                ctx.R2 = unchecked((uint)((int)ctx.R0 * (int)ctx.R2));
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125940);
                ctx.R0 = 35282666;
                ctx.R4 = Loads.SignedHalfword(ctx.R0 + ctx.R2);
                // FUN_02089DD8 gets R0 = R4 and R1 = the caller's R3, saved at SP+12 by the
                // prologue.
                L7:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125664, 4, true);
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                var firstArg = ctx.R4 + 0;
                ctx.N = (int)firstArg < 0;
                ctx.Z = firstArg == 0;
                ctx.C = firstArg < (ctx.R4);
                ctx.V = (int)((ctx.R4 ^ firstArg) & (0 ^ firstArg)) < 0;
                ctx.R0 = firstArg;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34119128, true);
                ctx.R14 = 34125695;
                Recomp.PushActiveCall(34125694);
                Funcs.FUN_02089DD8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125694)) return;
                L8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125664, 1, true) + CPUTiming.FetchCycles(34125696, 2, true);
                ctx.R1 = ctx.R0;
                var countDiff = ctx.R1 - 1;
                ctx.N = (int)countDiff < 0;
                ctx.V = (int)((ctx.R1 ^ 1) & (ctx.R1 ^ countDiff)) < 0;
                // N != V is the signed less-than test, so a result of 0 or less goes to L19. For
                // example, 0 - 1 = -1 sets N with V clear, while 1 - 1 = 0 falls through.
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125862, true);
                    goto L19;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125696, 9 + 5, true) + CPUTiming.FetchCycles(34125728, 2, true);
                ctx.R0 = 1;
                // A positive result stores 1 at R5+16, the result at R5+20 and R4 at R5+18.
                // FUN_02094104 then gets R0 = low 16 bits of R4, R1 = low 8 bits of the result, R2
                // = 0 and R3 = SP+24, plus stack words R5, -1 and 0 at SP, SP+4 and SP+8.
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 20, (ushort)ctx.R1);
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 18, (ushort)ctx.R4);
                ctx.R1 = ctx.R1 << 24;
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
                // 1 - 2 wraps to 0xFFFFFFFF, which becomes the second stack word.
                var argDiff = ctx.R0 - 2;
                ctx.V = (int)((ctx.R0 ^ 2) & (ctx.R0 ^ argDiff)) < 0;
                ctx.R0 = argDiff;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R4 << 16;
                ctx.R2 = 0;
                ctx.R0 = ctx.R0 >> 16;
                var shifted = (uint)ctx.R1 >> 24;
                ctx.N = (int)shifted < 0;
                ctx.Z = shifted == 0;
                // C takes bit 23 of the old R1, the last bit a logical right shift by 24 moves
                // out.
                ctx.C = (ctx.R1 & 0x00800000) != 0;
                ctx.R1 = shifted;
                ctx.R3 = ctx.R13 + 24;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34160900, true);
                ctx.R14 = 34125733;
                Recomp.PushActiveCall(34125732);
                Funcs.FUN_02094104(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125732)) return;
                // The byte at SP+24, which the copy loop never writes, is read after FUN_02094104
                // received SP+24 in R3. It is kept at SP+20 and stored as the word at R7+100.
                L9:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125728, 6, true);
                ctx.R0 = ctx.R13 + 24;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0);
                // Only mode 6 runs the array update below; other modes go to L12.
                var modeCheck = ctx.R6 - 6;
                ctx.Z = modeCheck == 0;
                NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R7 + 100, ctx.R0);
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125796, true);
                    goto L12;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125728, 8, true) + CPUTiming.FetchCycles(34125760, 3, true);
                // With i = the word at R7+68, the word array at 35282304 gets the new byte at
                // index i. Each of its old entries from i through 15 moves up one index. The array
                // at 35282376 keeps its entry at i and also has entries i through 15 moved up.
                // Entry 16 of both arrays is dropped. R5 and R3 carry the displaced values.
                ctx.R1 = Loads.Word(ctx.R7 + 68);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125944);
                ctx.R2 = 35282304;
                ctx.R0 = ctx.R1 << 2;
                ctx.R5 = Loads.Word(ctx.R2 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125948);
                ctx.R2 = 35282376;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125944);
                ctx.R6 = 35282304;
                ctx.R3 = Loads.Word(ctx.R2 + ctx.R0);
                ctx.R2 = Loads.Word(ctx.R13 + 20);
                NTRModern.ARM9.Memory.Write32(ctx.R6 + ctx.R0, ctx.R2);
                // The loop index starts at i+1 and runs while it is signed below 17. For i = 15
                // there is one pass, which copies the old entries at 15 to index 16; for i of 16
                // or more there is none.
                ctx.R2 = ctx.R1 + 1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125792, true);
                goto L11;
                // Each pass reads both arrays at index R2 before overwriting them with the values
                // carried from the previous index, then carries the old ones on. HandleEvents can
                // run at the top of each pass.
                L10:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125760, 7 + 5 + 1, true);
                Recomp.NoteBlock(ctx, 34125766);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34125766);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125944);
                ctx.R0 = 35282304;
                ctx.R1 = ctx.R2 << 2;
                ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                ctx.R2 = ctx.R2 + 1;
                ctx.R12 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125948);
                ctx.R0 = 35282376;
                ctx.R6 = Loads.Word(ctx.R0 + ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125944);
                ctx.R0 = 35282304;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R5);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125948);
                ctx.R0 = 35282376;
                ctx.R5 = ctx.R12;
                NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R1, ctx.R3);
                ctx.R3 = ctx.R6;
                L11:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125792, 2, true);
                var indexDiff = ctx.R2 - 17;
                ctx.N = (int)indexDiff < 0;
                ctx.V = (int)((ctx.R2 ^ 17) & (ctx.R2 ^ indexDiff)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125766, true);
                    goto L10;
                }
                // Reads the pair's other byte at SP+25+mode*2 and resets R6 to the same base R7
                // holds. A nonzero byte goes to L18. A zero byte first has FUN_0206B9A8 fill the
                // record at SP+40 using R4.
                L12:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125792, 7, true);
                ctx.R1 = ctx.R13 + 24;
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R1 = ctx.R1 + 1;
                ctx.R2 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125932);
                ctx.R6 = 35282072;
                var entryFlag = ctx.R2 - 0;
                ctx.Z = entryFlag == 0;
                ctx.C = ctx.R2 >= 0;
                ctx.V = (int)((ctx.R2 ^ 0) & (ctx.R2 ^ entryFlag)) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125856, true);
                    goto L18;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125792, 5, true);
                // From here R5 points at the record at SP+40, not the object. These paths exit
                // through L22, which never touches R5+16.
                ctx.R5 = ctx.R13 + 40;
                ctx.R0 = ctx.R5;
                var secondArg = ctx.R4 + 0;
                ctx.N = (int)secondArg < 0;
                ctx.Z = secondArg == 0;
                ctx.C = secondArg < (ctx.R4);
                ctx.V = (int)((ctx.R4 ^ secondArg) & (0 ^ secondArg)) < 0;
                ctx.R1 = secondArg;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(33995176, true);
                ctx.R14 = 34125821;
                Recomp.PushActiveCall(34125820);
                Funcs.FUN_0206B9A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125820)) return;
                // The word at SP+148 is offset 108 of the record. When it equals ~1 (0xFFFFFFFE,
                // -2 signed), R5 is set to zero before the byte at R5+20 is read.
                L13:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125792, 2, true) + CPUTiming.FetchCycles(34125824, 3, true);
                ctx.R0 = 1;
                ctx.R1 = Loads.Word(ctx.R13 + 148);
                ctx.R0 = ~ctx.R0;
                var resultDiff = ctx.R1 - ctx.R0;
                ctx.Z = resultDiff == 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125832, true);
                    goto L14;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125824, 1, true);
                ctx.R5 = 0;
                // The byte at R5+20 picks FUN_02087204's R2: 116 when it is 1, and 117 otherwise
                // (via L17). R0 is the word at R6+100, the same address L9 wrote through R7, and
                // R1 is 0.
                L14:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125824, 4, true);
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R5 + 20);
                var typeDiff = ctx.R0 - 1;
                ctx.Z = typeDiff == 0;
                ctx.C = ctx.R0 >= 1;
                ctx.V = (int)((ctx.R0 ^ 1) & (ctx.R0 ^ typeDiff)) < 0;
                ctx.R0 = Loads.Word(ctx.R6 + 100);
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125850, true);
                    goto L17;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125824, 2, true);
                ctx.R1 = 0;
                ctx.R2 = unchecked((uint)(int)116);
                ctx.N = ((int)(ctx.R2)) < 0;
                ctx.Z = ctx.R2 == 0;
                // Shared call site for every path through L12, with R0–R2 set by L14, L17 or L18.
                // Afterwards L16 goes straight to L22, so R5+16 keeps the 1 stored earlier.
                L15:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125824, 1 + 1, true);
                Recomp.NoteBlock(ctx, 34125844);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34125844);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34107908, true);
                ctx.R14 = 34125849;
                Recomp.PushActiveCall(34125848);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125848)) return;
                L16:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125824, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125928, true);
                goto L22;
                L17:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125824, 3, true);
                ctx.R1 = 0;
                ctx.R2 = unchecked((uint)(int)117);
                ctx.N = ((int)(ctx.R2)) < 0;
                ctx.Z = ctx.R2 == 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125844, true);
                goto L15;
                // Passes the byte kept at SP+20, then 0, and keeps the nonzero table byte in R2 as
                // the third argument.
                L18:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125856, 3, true);
                ctx.R0 = Loads.Word(ctx.R13 + 20);
                ctx.R1 = 0;
                ctx.N = ((int)(ctx.R1)) < 0;
                ctx.Z = ctx.R1 == 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125844, true);
                goto L15;
                // Reached when FUN_02089DD8 returned 0 or less. k = the word at R7+104 picks a
                // 176-byte record. A signed byte in it selects a halfword at a 6-byte stride, and
                // that halfword times 10 is added to 34525820. For example, k = 2 gives R4 = 352;
                // a byte of 3 reads the halfword at 35282776+352+18, and a halfword of 5 passes
                // 34525820+50 to FUN_02087294.
                L19:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125856, 13, true) + CPUTiming.FetchCycles(34125888, 4, true);
                ctx.R1 = Loads.Word(ctx.R7 + 104);
                ctx.R0 = 176;
                ctx.R4 = ctx.R1;
                ctx.R4 = unchecked((uint)((int)ctx.R0 * (int)ctx.R4));
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125952);
                ctx.R0 = 35282707;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125956);
                ctx.R2 = 35282776;
                // The byte is sign-extended, so a negative value steps backward from 35282776 +
                // R4.
                ctx.R0 = unchecked((uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R4));
                ctx.R1 = 6;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34125960);
                ctx.R3 = 34525820;
                ctx.R1 = unchecked((uint)((int)ctx.R0 * (int)ctx.R1));
                ctx.R0 = ctx.R2 + ctx.R4;
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R0);
                ctx.R0 = 10;
                ctx.R0 = unchecked((uint)((int)ctx.R1 * (int)ctx.R0));
                var tableAddr = ctx.R3 + ctx.R0;
                ctx.N = (int)tableAddr < 0;
                ctx.Z = tableAddr == 0;
                ctx.C = tableAddr < (ctx.R3);
                ctx.V = (int)((ctx.R3 ^ tableAddr) & (ctx.R0 ^ tableAddr)) < 0;
                ctx.R0 = tableAddr;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34108052, true);
                ctx.R14 = 34125897;
                Recomp.PushActiveCall(34125896);
                Funcs.FUN_02087294(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125896)) return;
                // R0 is read as an address returned by FUN_02087294. A zero halfword there, or a
                // nonzero byte at SP+25+mode*2, skips to L21. Otherwise FUN_02087204 gets the word
                // at R7+104, 1 and 118.
                L20:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125888, 2 + 1, true);
                ctx.R0 = Loads.Halfword(ctx.R0);
                var halfValue = ctx.R0 - 0;
                ctx.Z = halfValue == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ halfValue)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125924, true);
                    goto L21;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125888, 6, true);
                ctx.R1 = ctx.R13 + 24;
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R1 = ctx.R1 + 1;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                var slotFlag = ctx.R0 - 0;
                ctx.Z = slotFlag == 0;
                ctx.C = ctx.R0 >= 0;
                ctx.V = (int)((ctx.R0 ^ 0) & (ctx.R0 ^ slotFlag)) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34125924, true);
                    goto L21;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125888, 3, true) + CPUTiming.FetchCycles(34125920, 2, true);
                ctx.R0 = Loads.Word(ctx.R7 + 104);
                ctx.R1 = 1;
                ctx.R2 = unchecked((uint)(int)118);
                ctx.N = ((int)(ctx.R2)) < 0;
                ctx.Z = ctx.R2 == 0;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34107908, true);
                ctx.R14 = 34125925;
                Recomp.PushActiveCall(34125924);
                Funcs.FUN_02087204(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34125924)) return;
                // Clears the halfword at R5+16. Every path that reaches this label still has the
                // object pointer in R5.
                L21:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34125920, 2, true);
                ctx.R0 = 0;
                ctx.N = ((int)(ctx.R0)) < 0;
                ctx.Z = ctx.R0 == 0;
                NTRModern.ARM9.Memory.Write16(ctx.R5 + 16, (ushort)ctx.R0);
                // Frees the 152-byte locals, pops R3–R7 and the return address from the prologue's
                // layout, and restores SP to its entry value. The constant 1 charges one extra
                // cycle.
                L22:
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34125920, 2, true);
                ctx.R13 = ctx.R13 + 152;
                var frameTop = (uint)ctx.R13;
                var popBase = frameTop;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(popBase);
                ctx.R4 = NTRModern.ARM9.Memory.Read32(popBase + 4);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(popBase + 8);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(popBase + 12);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(popBase + 16);
                var returnAddr = NTRModern.ARM9.Memory.Read32(popBase + 20);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(popBase, 6, false);
                ctx.R13 = frameTop + 24;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles((uint)returnAddr, (returnAddr & 1) != 0);
                // Returning to the caller's own address is the normal case and only updates the
                // Thumb bit at L23. A popped address matching a label here jumps to it. Any other
                // address in [34125582, 34125964) throws JumpError. Anything else goes to
                // IndirectJump and then TailJump.
                if ((returnAddr & ~1u) == thumb) goto L23;
                var target = returnAddr & ~1u;
                // The nested ifs are a binary search over the label addresses, and each leaf
                // switch checks two of them.
                if (target <= 34125792) {
                    if (target <= 34125664) {
                        if (target <= 34125624) {
                            switch (target) {
                                case 34125602: goto L0;
                                case 34125624: goto L1;
                            }
                        } else {
                            switch (target) {
                                case 34125660: goto L4;
                                case 34125664: goto L5;
                            }
                        }
                    } else {
                        if (target <= 34125686) {
                            switch (target) {
                                case 34125666: goto L6;
                                case 34125686: goto L7;
                            }
                        } else {
                            switch (target) {
                                case 34125766: goto L10;
                                case 34125792: goto L11;
                            }
                        }
                    }
                } else {
                    if (target <= 34125850) {
                        if (target <= 34125832) {
                            switch (target) {
                                case 34125796: goto L12;
                                case 34125832: goto L14;
                            }
                        } else {
                            switch (target) {
                                case 34125844: goto L15;
                                case 34125850: goto L17;
                            }
                        }
                    } else {
                        if (target <= 34125862) {
                            switch (target) {
                                case 34125856: goto L18;
                                case 34125862: goto L19;
                            }
                        } else {
                            switch (target) {
                                case 34125924: goto L21;
                                case 34125928: goto L22;
                            }
                        }
                    }
                }
                if (((uint)returnAddr & ~1u) - 34125582 < 382) {
                    throw Recomp.JumpError("FUN_0208B70C", 34125930, returnAddr);
                }
                // Reads R14 before IndirectJump runs, so TailJump receives that value together
                // with thumb.
                var savedLr = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddr);
                Recomp.TailJump(ctx, savedLr, thumb);
                // Bit 5 (0x20) of CPSR is the Thumb state bit; it is set from bit 0 of the return
                // address.
                L23:
                ctx.WriteCPSR(ctx.CPSR & ~(uint)0x20 | (returnAddr & 1) << 5, 0xFF);
            }
        }
    }
}
