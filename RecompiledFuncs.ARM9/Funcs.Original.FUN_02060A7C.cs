/*
 * Runs one routine of the emulated ARM9 CPU on the register context ctx, charging scheduler cycles
 * as it goes and servicing due events at the entry and at each loop head. It saves R4 to R7 and
 * R14 and reserves a 340-byte local area whose base holds the incoming R0. Bit 1 of a word in the
 * block at 35242104 selects one of two loops over four 320-byte entries, each calling
 * FUN_02060CF8, FUN_020C2E64 and FUN_0205D78C per entry. The second loop is followed by a walk
 * along a linked chain; the tail then works on a 224-byte area of the frame, may call
 * FUN_02064738, and returns through the saved R14. Every call site and branch target can also be
 * entered directly when an unwind is resumed, and warning CS0162 (unreachable code) is silenced
 * for the file.
 */
#pragma warning disable CS0162
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Inputs and outputs all travel through ctx: the entry R0 is kept on the stack for
            /// later calls, R4 to R7 are restored before leaving, and R0 to R3 keep whatever the
            /// last step or callee left in them.
            /// </summary>
            public static void FUN_02060A7C(RecompContext ctx) {
                // Reports entry under the same value that the first NoteBlock and HandleEvents
                // calls below receive for this opening block.
                LibRecomp.ARM9.Recomp.NoteEntry(33950332);
                // The caller's return address with bit 0 cleared. Bit 0 only records the
                // instruction set to return into, so clearing it lets the epilogue spot a plain
                // return by comparing against this value; an R14 of 33950375 would give 33950374.
                var returnOriginThumb = ctx.R14 & ~1u;
                // While an unwind is being resumed, the first TakePendingResume that accepts one
                // of these values jumps to its label. The list holds every call-site value later
                // passed to PushActiveCall, plus the internal branch targets, so execution
                // continues mid-routine on whatever state ctx already holds. If none matches, the
                // routine runs from the top.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950352)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950354)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950374)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950378)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950384)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950406)) goto L5;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950412)) goto L6;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950430)) goto L7;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950480)) goto L8;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950486)) goto L9;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950488)) goto L10;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950492)) goto L11;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950498)) goto L12;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950516)) goto L13;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950524)) goto L14;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950528)) goto L15;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950534)) goto L16;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950558)) goto L17;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950562)) goto L18;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950576)) goto L19;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950608)) goto L20;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950616)) goto L21;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950622)) goto L22;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950640)) goto L23;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950656)) goto L24;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950672)) goto L25;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950676)) goto L26;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950702)) goto L27;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950734)) goto L28;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950742)) goto L29;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950744)) goto L30;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950748)) goto L31;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950774)) goto L32;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950820)) goto L33;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950830)) goto L34;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950840)) goto L35;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950858)) goto L36;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950866)) goto L37;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950874)) goto L38;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(33950918)) goto L39;
                }
                // Every block starts by charging FetchCycles for the code it covers. Each branch
                // adds JumpCycles for its target just before its goto, so a branch's cost lands
                // only on the path that takes it.
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950304, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950336, 6, true));
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33950332);
                // Due events are serviced before the routine touches memory. NoteBlock and this
                // check are repeated only at the entry and at the three loop heads, L3, L11 and
                // L27.
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33950332);
                var addr_2060a7c = ctx.R13;
                // Five words go just below the current SP: R4, R5, R6, R7 and R14 at SP - 20
                // through SP - 4, lowest register at the lowest address. The epilogue reads them
                // back from the same offsets in the same order.
                var addr_2060a7c_aligned = ctx.R13 - 20;
                NTRModern.ARM9.Memory.Write32(addr_2060a7c_aligned, ctx.R4);
                NTRModern.ARM9.Memory.Write32(addr_2060a7c_aligned+4, ctx.R5);
                NTRModern.ARM9.Memory.Write32(addr_2060a7c_aligned+8, ctx.R6);
                NTRModern.ARM9.Memory.Write32(addr_2060a7c_aligned+12, ctx.R7);
                NTRModern.ARM9.Memory.Write32(addr_2060a7c_aligned+16, ctx.R14);
                // Subtracts from the cycle count what SequentialSaving reports for the five
                // consecutive word writes above.
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addr_2060a7c_aligned, 5, true);
                // SP drops by the 20 saved bytes and then by 340 for locals, a 360-byte frame in
                // all; the epilogue undoes the two steps in reverse order.
                ctx.R13 = addr_2060a7c - 20;
                ctx.R13 = ctx.R13 - 340;
                // The incoming R0 is parked at [SP] because R0 is overwritten at once. It is
                // reloaded as R2, the third argument, for each FUN_020C2E64 call.
                NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950924));
                ctx.R0 = 35242104u;
                // Only bit 1 (mask 2) of the word 116 bytes into the block at 35242104 is tested.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 116);
                ctx.R0 = 2u;
                var temp_r0_2 = ctx.R0;
                var temp_r1_2 = ctx.R1;
                var temp_tst_2 = temp_r0_2 & temp_r1_2;
                ctx.Z = temp_tst_2 == 0;
                // The test yields R0 = 1 when bit 1 is set and R0 = 0 when it is clear. A word of
                // 6 (binary 110) has bit 1 set and gives 1, while a word of 5 (binary 101) gives
                // 0.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950352, true);
                    goto L0;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950336, 2, true));
                ctx.R0 = 1u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950354, true);
                goto L1;
            L0:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950336, 1, true));
                ctx.R0 = 0u;
            L1:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950336, 2, true));
                var temp_r0_4 = ctx.R0;
                ctx.Z = temp_r0_4 == 0u;
                // A zero R0, meaning bit 1 was clear, takes the loop at L10 over entries 0 to 3.
                // Otherwise the code below gives entry 0 a single FUN_0205D78C call and then loops
                // over entries 1 to 3.
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950488, true);
                    goto L10;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950336, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950368, 3, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950928));
                // The first FUN_0205D78C call gets R0 = 35244460, the start of the 320-byte-entry
                // table (also kept in R6 for this whole path), R1 = the word 48 bytes into the
                // block at 34601356, and R2 = 0.
                ctx.R1 = 34601356u;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950932));
                ctx.R6 = 35244460u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 48);
                var temp_r6_3 = ctx.R6;
                // Adding zero only copies R6 into R0. The flag updates mirror a flag-setting move,
                // so C and V always come out clear, because a zero addend can neither carry nor
                // overflow; the same pattern recurs throughout the routine.
                var temp_2060acc = temp_r6_3 + 0u;
                ctx.C = temp_2060acc < temp_r6_3;
                ctx.V = (int)((temp_r6_3 ^ temp_2060acc) & (0u ^ temp_2060acc)) < 0;
                ctx.R0 = temp_2060acc;
                ctx.R2 = 0u;
                // R4 starts at 20 and grows by 20 for each entry whose byte check passes. It is
                // passed as R1to FUN_020C2E64 and kept to 16 bits.
                var temp_r4_init = 20u;
                ctx.N = (int)temp_r4_init < 0;
                ctx.Z = temp_r4_init == 0u;
                ctx.R4 = temp_r4_init;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33937292, true);
                // R14 is set to the call-site value plus one, an odd value like every return
                // address set in this routine. PushActiveCall records the site so that a later
                // unwind can resume at the label after the call.
                ctx.R14 = 33950375;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950374);
                Funcs.FUN_0205D78C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee began an unwind, the routine returns at once unless TryResumeAt
                // accepts this call site. When it does accept, execution carries on past the call
                // as if the call had returned normally.
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950374)) return;
            L2:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950368, 2, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950936));
                // R7 holds the signed-byte array at 35256308, indexed by FUN_02060CF8's result. R5
                // counts entries starting at 1, since entry 0 only got the FUN_0205D78C call
                // above.
                ctx.R7 = 35256308u;
                ctx.R5 = 1u;
            L3:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950368, 3, true));
                // At the loop head, NoteBlock and the event check run once per pass, so cycles
                // charged by callees are serviced between entries.
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33950378);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33950378);
                var temp_r5_4 = ctx.R5;
                var temp_2060af0 = temp_r5_4 + 0u;
                ctx.N = (int)temp_2060af0 < 0;
                ctx.Z = temp_2060af0 == 0u;
                ctx.C = temp_2060af0 < temp_r5_4;
                ctx.V = (int)((temp_r5_4 ^ temp_2060af0) & (0u ^ temp_2060af0)) < 0;
                // FUN_02060CF8 receives the entry number in R0, and its R0 result is used as a
                // byte index into the array at R7.
                ctx.R0 = temp_2060af0;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950968, true);
                ctx.R14 = 33950385;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950384);
                Funcs.FUN_02060CF8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950384)) return;
            L4:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950368, 3, true));
                // The byte is sign-extended, so a stored 255 reads as -1. Comparing with zero
                // cannot overflow, so V stays clear and N != V simply means the byte is negative;
                // a negative byte skips both the FUN_020C2E64 call and the R4 step.
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R7 + ctx.R0);
                var temp_r0_10 = ctx.R0;
                var temp_2060afc = temp_r0_10 - 0u;
                ctx.N = (int)temp_2060afc < 0;
                ctx.V = (int)((temp_r0_10 ^ 0u) & (temp_r0_10 ^ temp_2060afc)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950412, true);
                    goto L6;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950368, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950400, 3, true));
                // The entry offset is R5 * 320, built as ((R5 << 2) + R5) << 6. For R5 = 2 that is
                // (8 + 2) << 6 = 640, giving R0 = 35244460 + 640.
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = (uint)(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 << 6;
                // R2 is the entry R0 saved at [SP].
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                var temp_r6_4 = ctx.R6;
                var temp_r0_13 = ctx.R0;
                ctx.R0 = (uint)(temp_r6_4 + temp_r0_13);
                var temp_r4_4 = ctx.R4;
                var temp_2060b18 = temp_r4_4 + 0u;
                ctx.N = (int)temp_2060b18 < 0;
                ctx.Z = temp_2060b18 == 0u;
                ctx.C = temp_2060b18 < temp_r4_4;
                ctx.V = (int)((temp_r4_4 ^ temp_2060b18) & (0u ^ temp_2060b18)) < 0;
                ctx.R1 = temp_2060b18;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34352740, true);
                ctx.R14 = 33950407;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950406);
                Funcs.FUN_020C2E64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950406)) return;
            L5:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950400, 3, true));
                // Adds 20 to R4 and keeps only the low 16 bits by shifting left 16 and then right
                // 16. For example, 65530 + 20 = 65550 becomes 14.
                ctx.R4 = ctx.R4 + 20u;
                ctx.R0 = ctx.R4 << 16;
                ctx.R4 = ctx.R0 >> 16;
            L6:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950400, 9, true));
                // Whatever its byte, every entry in this loop gets FUN_0205D78C with R0 = 35244460
                // + R5 * 320, R1 = the word at 34601356 + 48, and R2 = 0.
                ctx.R0 = ctx.R5 << 2;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950928));
                ctx.R1 = 34601356u;
                ctx.R0 = (uint)(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 << 6;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 48);
                var temp_r6_5 = ctx.R6;
                var temp_r0_16 = ctx.R0;
                var temp_2060b68 = temp_r6_5 + temp_r0_16;
                ctx.C = temp_2060b68 < temp_r6_5;
                ctx.V = (int)((temp_r6_5 ^ temp_2060b68) & (temp_r0_16 ^ temp_2060b68)) < 0;
                ctx.R0 = temp_2060b68;
                var temp_r2_zero = 0u;
                ctx.N = (int)temp_r2_zero < 0;
                ctx.Z = temp_r2_zero == 0u;
                ctx.R2 = temp_r2_zero;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33937292, true);
                ctx.R14 = 33950431;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950430);
                Funcs.FUN_0205D78C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950430)) return;
            L7:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950400, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950432, 4, true));
                // R5 is incremented as a 16-bit value. The unsigned compare sets C once R5 reaches
                // 4, and a clear C loops back to L3, so entries 1, 2 and 3 are visited.
                ctx.R0 = ctx.R5 + 1u;
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                var temp_r5_16 = ctx.R5;
                ctx.C = temp_r5_16 >= 4u;
                if (!ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950378, true);
                    goto L3;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950432, 5, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950940));
                ctx.R1 = 35256324u;
                ctx.R0 = 3u;
                // Reads byte index 3 of the signed-byte array at 35256324. A negative value skips
                // the update and the FUN_020C2E64 call below.
                ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                var temp_r2_6 = ctx.R2;
                var temp_2060b90 = temp_r2_6 - 0u;
                ctx.N = (int)temp_2060b90 < 0;
                ctx.C = temp_r2_6 >= 0u;
                ctx.V = (int)((temp_r2_6 ^ 0u) & (temp_r2_6 ^ temp_2060b90)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950480, true);
                    goto L8;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950432, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950464, 8, true));
                // That byte is used as an entry number in the 320-byte-entry table at 35245740; a
                // byte of 2 gives 35245740 + 640.
                ctx.R0 = ctx.R2 << 2;
                ctx.R0 = (uint)(ctx.R2 + ctx.R0);
                ctx.R2 = 75u;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950944));
                ctx.R1 = 35245740u;
                ctx.R0 = ctx.R0 << 6;
                var temp_r1_9 = ctx.R1;
                var temp_r0_21 = ctx.R0;
                ctx.R0 = (uint)(temp_r1_9 + temp_r0_21);
                // The offset is 75 << 2 = 300. The halfword there is written back with bit 5 (mask
                // 32) cleared and all other bits kept; a value of 100 (bits 2, 5 and 6 set)
                // becomes 68.
                ctx.R2 = ctx.R2 << 2;
                ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R2);
                ctx.R1 = 32u;
                var temp_r3_5 = ctx.R3;
                var temp_r1_14 = ctx.R1;
                ctx.R3 = temp_r3_5 & ~temp_r1_14;
                NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R2, (ushort)ctx.R3);
                // FUN_020C2E64 gets R0 = the entry, R1 = R4 and R2 = the saved entry R0, the same
                // pattern of arguments used inside the loop.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                var temp_r4_6 = ctx.R4;
                var temp_2060bc4 = temp_r4_6 + 0u;
                ctx.N = (int)temp_2060bc4 < 0;
                ctx.Z = temp_2060bc4 == 0u;
                ctx.C = temp_2060bc4 < temp_r4_6;
                ctx.V = (int)((temp_r4_6 ^ temp_2060bc4) & (0u ^ temp_2060bc4)) < 0;
                ctx.R1 = temp_2060bc4;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34352740, true);
                ctx.R14 = 33950481;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950480);
                Funcs.FUN_020C2E64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950480)) return;
            L8:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950464, 3, true));
                // FUN_02060608 is called with R0 = 0. Afterwards this path jumps to L35, skipping
                // the second loop, the chain walk and the block at L31.
                var temp_r0_zero = 0u;
                ctx.N = (int)temp_r0_zero < 0;
                ctx.Z = temp_r0_zero == 0u;
                ctx.R0 = temp_r0_zero;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33949192, true);
                ctx.R14 = 33950487;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950486);
                Funcs.FUN_02060608(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950486)) return;
            L9:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950464, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33950840, true));
                goto L35;
            L10:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950464, 2, true));
                // This is the second loop. R4 accumulates across entries and R5 counts from 0 to
                // 3.
                ctx.R4 = 0u;
                ctx.R5 = 0u;
            L11:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950464, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950496, 1, true));
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33950492);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33950492);
                var temp_r5_21 = ctx.R5;
                var temp_2060bec = temp_r5_21 + 0u;
                ctx.N = (int)temp_2060bec < 0;
                ctx.Z = temp_2060bec == 0u;
                ctx.C = temp_2060bec < temp_r5_21;
                ctx.V = (int)((temp_r5_21 ^ temp_2060bec) & (0u ^ temp_2060bec)) < 0;
                ctx.R0 = temp_2060bec;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950968, true);
                ctx.R14 = 33950499;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950498);
                Funcs.FUN_02060CF8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950498)) return;
            L12:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950496, 4, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950936));
                ctx.R1 = 35256308u;
                // A negative byte in the array at 35256308 skips the whole body for this entry and
                // goes straight to the counter step at L26, so FUN_0205D78C is not called for that
                // entry either.
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                var temp_r0_31 = ctx.R0;
                var temp_2060bd0 = temp_r0_31 - 0u;
                ctx.N = (int)temp_2060bd0 < 0;
                ctx.V = (int)((temp_r0_31 ^ 0u) & (temp_r0_31 ^ temp_2060bd0)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950676, true);
                    goto L26;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950496, 2, true));
                var temp_r5_25 = ctx.R5;
                var temp_2060be0 = temp_r5_25 - 3u;
                // Entry 3 goes straight to L14 with R6 = 0, skipping the second FUN_02060CF8 call
                // and the byte check at 35256324.
                ctx.Z = temp_2060be0 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950524, true);
                    goto L14;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950496, 3, true));
                // For entries 0 to 2, FUN_02060CF8 is called again and its result indexes the
                // signed-byte array at 35256324. A non-negative byte leads to L15, and a negative
                // one falls through to L14, where R6 = 0.
                var temp_r5_27 = ctx.R5;
                var temp_2060bec_2 = temp_r5_27 + 0u;
                ctx.N = (int)temp_2060bec_2 < 0;
                ctx.Z = temp_2060bec_2 == 0u;
                ctx.C = temp_2060bec_2 < temp_r5_27;
                ctx.V = (int)((temp_r5_27 ^ temp_2060bec_2) & (0u ^ temp_2060bec_2)) < 0;
                ctx.R0 = temp_2060bec_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950968, true);
                ctx.R14 = 33950517;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950516);
                Funcs.FUN_02060CF8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950516)) return;
            L13:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950496, 4, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950940));
                ctx.R1 = 35256324u;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                var temp_r0_38 = ctx.R0;
                var temp_2060c1c = temp_r0_38 - 0u;
                ctx.N = (int)temp_2060c1c < 0;
                ctx.V = (int)((temp_r0_38 ^ 0u) & (temp_r0_38 ^ temp_2060c1c)) < 0;
                if (ctx.N == ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950528, true);
                    goto L15;
                }
            L14:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950496, 2, true));
                // R6 = 0 is the default index into the 4-byte records at 34603132 that L18 reads.
                ctx.R6 = 0u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950562, true);
                goto L18;
            L15:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950528, 3, true));
                var temp_r5_30 = ctx.R5;
                var temp_2060c28 = temp_r5_30 + 0u;
                ctx.N = (int)temp_2060c28 < 0;
                ctx.Z = temp_2060c28 == 0u;
                ctx.C = temp_2060c28 < temp_r5_30;
                ctx.V = (int)((temp_r5_30 ^ temp_2060c28) & (0u ^ temp_2060c28)) < 0;
                ctx.R0 = temp_2060c28;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950968, true);
                // FUN_02060CF8 is called a third time for the same entry, and its result is again
                // the byte index read below.
                ctx.R14 = 33950535;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950534);
                Funcs.FUN_02060CF8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950534)) return;
            L16:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950528, 12, true));
                ctx.R2 = ctx.R0;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950940));
                ctx.R1 = 35256324u;
                var temp_r13_14 = ctx.R13;
                // R0 = SP + 64 is the frame address handed to FUN_0205B030. The byte read after
                // the call, at SP + 96 + 18 = SP + 114, lies 50 bytes past that address.
                ctx.R0 = temp_r13_14 + 64u;
                ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950948));
                ctx.R1 = 598u;
                ctx.R3 = ctx.R2;
                var temp_r1_31 = ctx.R1;
                var temp_r3_14 = ctx.R3;
                // The sign-extended byte selects a 598-byte record, and R1 becomes its halfword at
                // +20. A byte of 2 gives 35265420 + 1196 + 20 = 35266636.
                var temp_2060c48 = (uint)(temp_r1_31 * temp_r3_14);
                ctx.R3 = temp_2060c48;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950952));
                ctx.R1 = 35265420u;
                var temp_r1_34 = ctx.R1;
                var temp_r3_17 = ctx.R3;
                var temp_2060c4c = temp_r1_34 + temp_r3_17;
                ctx.N = (int)temp_2060c4c < 0;
                ctx.Z = temp_2060c4c == 0u;
                ctx.C = temp_2060c4c < temp_r1_34;
                ctx.V = (int)((temp_r1_34 ^ temp_2060c4c) & (temp_r3_17 ^ temp_2060c4c)) < 0;
                ctx.R1 = temp_2060c4c;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + 20);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.JumpCycles(33927216, true));
                ctx.R14 = 33950559;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950558);
                Funcs.FUN_0205B030(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950558)) return;
            L17:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950528, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950560, 1, true));
                var temp_r13_15 = ctx.R13;
                ctx.R0 = temp_r13_15 + 96u;
                // R6 gets the byte at SP + 114 without sign extension, ranging from 0 to 255, and
                // is later used as an index into the 4-byte records.
                ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 18);
            L18:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950560, 2, true));
                var temp_r5_37 = ctx.R5;
                ctx.Z = temp_r5_37 == 0u;
                // Entry 0 sets R4 from the record's second halfword at 34603132 + R6 * 4 + 2,
                // replacing the zero set at L10. Later entries add to R4 and call FUN_020C2E64
                // instead.
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950576, true);
                    goto L19;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950560, 5, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950956));
                ctx.R0 = 34603132u;
                ctx.R1 = ctx.R6 << 2;
                var temp_r0_53 = ctx.R0;
                var temp_r1_57 = ctx.R1;
                // With R6 = 5 the record is at 34603132 + 20, and R4 comes from offset +2 of it.
                ctx.R0 = (uint)(temp_r0_53 + temp_r1_57);
                var temp_r0_54 = ctx.R0;
                ctx.R4 = LibRecomp.ARM9.Loads.Halfword(temp_r0_54 + 2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950616, true);
                goto L21;
            L19:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950560, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950592, 8, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950956));
                ctx.R0 = 34603132u;
                ctx.R1 = ctx.R6 << 2;
                var temp_r0_55 = ctx.R0;
                var temp_r1_60 = ctx.R1;
                // R7 keeps the record address for use after the call. Before FUN_020C2E64 runs, R4
                // adds the record's first halfword, truncated to 16 bits; the call then gets entry
                // R5 of the table at 35244460, R4, and the saved entry R0.
                ctx.R7 = temp_r0_55 + temp_r1_60;
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(temp_r0_55 + temp_r1_60);
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R4 = ctx.R0 >> 16;
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = (uint)(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R0 << 6;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950932));
                ctx.R0 = 35244460u;
                var temp_r0_63 = ctx.R0;
                var temp_r1_67 = ctx.R1;
                ctx.R0 = (uint)(temp_r0_63 + temp_r1_67);
                var temp_r4_17 = ctx.R4;
                var temp_2060c88 = temp_r4_17 + 0u;
                ctx.N = (int)temp_2060c88 < 0;
                ctx.Z = temp_2060c88 == 0u;
                ctx.C = temp_2060c88 < temp_r4_17;
                ctx.V = (int)((temp_r4_17 ^ temp_2060c88) & (0u ^ temp_2060c88)) < 0;
                ctx.R1 = temp_2060c88;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34352740, true);
                ctx.R14 = 33950609;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950608);
                Funcs.FUN_020C2E64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950608)) return;
            L20:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950592, 4, true));
                // After the call, R4 also adds the record's second halfword. Each entry from 1 on
                // therefore advances R4 by both halfwords of its record, while entry 0 contributes
                // only the second.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R7 + 2);
                ctx.R0 = ctx.R4 + ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R4 = ctx.R0 >> 16;
            L21:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950592, 3, true));
                var temp_r5_42 = ctx.R5;
                var temp_2060c58 = temp_r5_42 + 0u;
                ctx.N = (int)temp_2060c58 < 0;
                ctx.Z = temp_2060c58 == 0u;
                ctx.C = temp_2060c58 < temp_r5_42;
                ctx.V = (int)((temp_r5_42 ^ temp_2060c58) & (0u ^ temp_2060c58)) < 0;
                ctx.R0 = temp_2060c58;
                // A fresh FUN_02060CF8 result indexes the byte array at 35256324, and the byte
                // decides how FUN_0205D78C is called. A negative byte goes to L24 with R1 = the
                // word at 34601356 + 48 and R2 = 0; otherwise FUN_0205BE10 supplies R1 and R2.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950968, true);
                ctx.R14 = 33950623;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950622);
                Funcs.FUN_02060CF8(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950622)) return;
            L22:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950592, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950624, 3, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950940));
                ctx.R1 = 35256324u;
                ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                var temp_r0_91 = ctx.R0;
                var temp_2060c94 = temp_r0_91 - 0u;
                ctx.N = (int)temp_2060c94 < 0;
                ctx.V = (int)((temp_r0_91 ^ 0u) & (temp_r0_91 ^ temp_2060c94)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950656, true);
                    goto L24;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950624, 5, true));
                var temp_r6_7 = ctx.R6;
                var temp_2060c9c = temp_r6_7 + 0u;
                ctx.C = temp_2060c9c < temp_r6_7;
                ctx.V = (int)((temp_r6_7 ^ temp_2060c9c) & (0u ^ temp_2060c9c)) < 0;
                ctx.R0 = temp_2060c9c;
                var temp_r13_26 = ctx.R13;
                // FUN_0205BE10 gets R0 = R6, R1 = SP + 8 and R2 = 0. Its R0 result becomes R1, and
                // the word at SP + 8, the address it was handed, is read back as R2.
                ctx.R1 = temp_r13_26 + 8u;
                var temp_r2_zero_2 = 0u;
                ctx.N = (int)temp_r2_zero_2 < 0;
                ctx.Z = temp_r2_zero_2 == 0u;
                ctx.R2 = temp_r2_zero_2;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33930768, true);
                ctx.R14 = 33950641;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950640);
                Funcs.FUN_0205BE10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950640)) return;
            L23:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950624, 8, true));
                ctx.R1 = ctx.R0;
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = (uint)(ctx.R5 + ctx.R0);
                ctx.R2 = ctx.R0 << 6;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950932));
                ctx.R0 = 35244460u;
                var temp_r0_110 = ctx.R0;
                var temp_r2_38 = ctx.R2;
                var temp_2060cc0 = temp_r0_110 + temp_r2_38;
                ctx.N = (int)temp_2060cc0 < 0;
                ctx.Z = temp_2060cc0 == 0u;
                ctx.C = temp_2060cc0 < temp_r0_110;
                ctx.V = (int)((temp_r0_110 ^ temp_2060cc0) & (temp_r2_38 ^ temp_2060cc0)) < 0;
                ctx.R0 = temp_2060cc0;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 8);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950672, true);
                goto L25;
            L24:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950656, 8, true));
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = (uint)(ctx.R5 + ctx.R0);
                ctx.R1 = ctx.R0 << 6;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950932));
                ctx.R0 = 35244460u;
                ctx.R2 = 0u;
                var temp_r0_117 = ctx.R0;
                var temp_r1_76 = ctx.R1;
                var temp_2060ce0 = temp_r0_117 + temp_r1_76;
                ctx.N = (int)temp_2060ce0 < 0;
                ctx.Z = temp_2060ce0 == 0u;
                ctx.C = temp_2060ce0 < temp_r0_117;
                ctx.V = (int)((temp_r0_117 ^ temp_2060ce0) & (temp_r1_76 ^ temp_2060ce0)) < 0;
                ctx.R0 = temp_2060ce0;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950928));
                ctx.R1 = 34601356u;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 48);
            L25:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950656, 2, true));
                // Both branches meet here with R0 = the entry address 35244460 + R5 * 320.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33937292, true);
                ctx.R14 = 33950677;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950676);
                Funcs.FUN_0205D78C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950676)) return;
            L26:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950656, 5, true));
                // This is the same 16-bit increment as in the first loop; here R5 takes the values
                // 0, 1, 2 and 3 before the loop ends.
                ctx.R0 = ctx.R5 + 1u;
                ctx.R0 = ctx.R0 << 16;
                ctx.R5 = ctx.R0 >> 16;
                var temp_r5_67 = ctx.R5;
                ctx.C = temp_r5_67 >= 4u;
                if (!ctx.C) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950492, true);
                    goto L11;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950656, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950688, 3, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950924));
                ctx.R0 = 35242104u;
                // Reads the word 88 bytes into the block at 35242104. A zero value skips the chain
                // walk and goes to L31.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 88);
                var temp_r0_130 = ctx.R0;
                ctx.Z = temp_r0_130 == 0u;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950748, true);
                    goto L31;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950688, 4, true));
                // R5 becomes the word 20 bytes into the structure that value points to, the first
                // node of a chain. R6 is the record table at 34603132, used below only through its
                // first record, and R7 holds 4100, the value compared against.
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 20);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950956));
                ctx.R6 = 34603132u;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950960));
                ctx.R7 = 4100u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950744, true);
                goto L30;
            L27:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950688, 3, true));
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 33950702);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 33950702);
                // A node qualifies only when its halfword at +32 equals 4100.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R5 + 32);
                var temp_cmp_r7 = ctx.R0 - ctx.R7;
                ctx.Z = temp_cmp_r7 == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950742, true);
                    goto L29;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950688, 6, true));
                ctx.R1 = 7u;
                // It must also point, through its word at +40, to a block whose word at offset 7
                // << 6 = 448 equals 7. A node failing either test just moves on to the next one.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 40);
                ctx.R1 = ctx.R1 << 6;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R1);
                var temp_r1_99 = ctx.R1;
                var temp_2060d10 = temp_r1_99 - 7u;
                ctx.Z = temp_2060d10 == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950742, true);
                    goto L29;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950720, 7, true));
                // R4 adds the first halfword of record 0 at 34603132, wrapping at 16 bits.
                // FUN_020C100C is then called with R0 = the node's +40 pointer and R1 = R4.
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R6);
                var temp_r4_44 = ctx.R4;
                var temp_r1_102 = ctx.R1;
                ctx.R1 = temp_r4_44 + temp_r1_102;
                ctx.R1 = ctx.R1 << 16;
                ctx.R4 = ctx.R1 >> 16;
                var temp_r4_46 = ctx.R4;
                var temp_2060d28 = temp_r4_46 + 0u;
                ctx.N = (int)temp_2060d28 < 0;
                ctx.Z = temp_2060d28 == 0u;
                ctx.C = temp_2060d28 < temp_r4_46;
                ctx.V = (int)((temp_r4_46 ^ temp_2060d28) & (0u ^ temp_2060d28)) < 0;
                ctx.R1 = temp_2060d28;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34344972, true);
                ctx.R14 = 33950735;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950734);
                Funcs.FUN_020C100C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950734)) return;
            L28:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950720, 4, true));
                // R4 then adds the record's second halfword, so each qualifying node advances R4
                // by both halfwords of record 0.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 2);
                var temp_r4_48 = ctx.R4;
                var temp_r0_146 = ctx.R0;
                ctx.R0 = temp_r4_48 + temp_r0_146;
                ctx.R0 = ctx.R0 << 16;
                ctx.R4 = ctx.R0 >> 16;
            L29:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950720, 1, true));
                // Follows the link stored at +12. A zero link ends the walk, and each step returns
                // to L27, where due events are serviced.
                ctx.R5 = LibRecomp.ARM9.Loads.Word(ctx.R5 + 12);
            L30:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950720, 2, true));
                var temp_r5_69 = ctx.R5;
                ctx.Z = temp_r5_69 == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950702, true);
                    goto L27;
                }
            L31:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950720, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950752, 3, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950940));
                ctx.R1 = 35256324u;
                ctx.R0 = 3u;
                // This is the same byte index 3 of the array at 35256324 that the first path
                // reads. A negative value skips ahead to L35.
                ctx.R5 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R1 + ctx.R0);
                var temp_r5_76 = ctx.R5;
                var temp_2060d50 = temp_r5_76 - 0u;
                ctx.N = (int)temp_2060d50 < 0;
                ctx.V = (int)((temp_r5_76 ^ 0u) & (temp_r5_76 ^ temp_2060d50)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950840, true);
                    goto L35;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950752, 8, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950948));
                ctx.R1 = 598u;
                var temp_r5_79 = ctx.R5;
                var temp_2060d58 = temp_r5_79 + 0u;
                ctx.C = temp_2060d58 < temp_r5_79;
                ctx.V = (int)((temp_r5_79 ^ temp_2060d58) & (0u ^ temp_2060d58)) < 0;
                ctx.R2 = temp_2060d58;
                // R2 = byte * 598, and R1 is read from 35265440 + R2. Since 35265440 = 35265420 +
                // 20, this is the same +20 field of the 598-byte record that L16 reads. R0 = SP +
                // 12 is the address given to FUN_0205B030.
                var temp_mul_56 = (uint)(ctx.R1 * ctx.R2);
                ctx.R2 = temp_mul_56;
                ctx.N = (int)temp_mul_56 < 0;
                ctx.Z = temp_mul_56 == 0u;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950964));
                ctx.R1 = 35265440u;
                var temp_r13_43 = ctx.R13;
                ctx.R0 = temp_r13_43 + 12u;
                ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1 + ctx.R2);
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33927216, true);
                ctx.R14 = 33950775;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950774);
                Funcs.FUN_0205B030(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950774)) return;
            L32:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950752, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950784, 16, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950816, 2, true));
                var temp_r13_44 = ctx.R13;
                // Reads the byte 50 bytes past SP + 12, at SP + 44 + 18 = SP + 62, the same
                // 50-byte distance used at L17.
                ctx.R0 = temp_r13_44 + 44u;
                ctx.R6 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 18);
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950956));
                ctx.R0 = 34603132u;
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950944));
                ctx.R2 = 35245740u;
                ctx.R1 = ctx.R6 << 2;
                // R1 = (R4 + the first halfword of record R6 at 34603132), truncated to 16 bits.
                // R4 is reused just below for the entry address, so the sum lives only in R1.
                ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + ctx.R1);
                var temp_r4_51 = ctx.R4;
                var temp_r0_164 = ctx.R0;
                ctx.R0 = temp_r4_51 + temp_r0_164;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = ctx.R0 >> 16;
                ctx.R0 = ctx.R5 << 2;
                ctx.R0 = (uint)(ctx.R5 + ctx.R0);
                ctx.R0 = ctx.R0 << 6;
                var temp_r2_57 = ctx.R2;
                var temp_r0_175 = ctx.R0;
                // R4 = 35245740 + byte * 320, and bit 5 of the halfword at +300 is cleared,
                // exactly as in the first path.
                ctx.R4 = temp_r2_57 + temp_r0_175;
                ctx.R2 = 75u;
                ctx.R2 = ctx.R2 << 2;
                ctx.R3 = LibRecomp.ARM9.Loads.Halfword(ctx.R4 + ctx.R2);
                ctx.R0 = 32u;
                var temp_r3_8 = ctx.R3;
                var temp_r0_178 = ctx.R0;
                ctx.R3 = temp_r3_8 & ~temp_r0_178;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + ctx.R2, (ushort)ctx.R3);
                // FUN_020C2E64 gets R0 = that entry, R1 = the sum, and R2 = the saved entry R0.
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13);
                var temp_r4_53 = ctx.R4;
                var temp_2060db8 = temp_r4_53 + 0u;
                ctx.N = (int)temp_2060db8 < 0;
                ctx.Z = temp_2060db8 == 0u;
                ctx.C = temp_2060db8 < temp_r4_53;
                ctx.V = (int)((temp_r4_53 ^ temp_2060db8) & (0u ^ temp_2060db8)) < 0;
                ctx.R0 = temp_2060db8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34352740, true);
                ctx.R14 = 33950821;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950820);
                Funcs.FUN_020C2E64(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950820)) return;
            L33:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950816, 5, true));
                var temp_r6_15 = ctx.R6;
                var temp_2060dc4 = temp_r6_15 + 0u;
                ctx.C = temp_2060dc4 < temp_r6_15;
                ctx.V = (int)((temp_r6_15 ^ temp_2060dc4) & (0u ^ temp_2060dc4)) < 0;
                ctx.R0 = temp_2060dc4;
                var temp_r13_52 = ctx.R13;
                // FUN_0205BE10 gets R6, SP + 4 and 0. Afterwards FUN_0205D78C gets R0 = the
                // 35245740 entry still held in R4, R1 = FUN_0205BE10's result, and R2 = the word
                // at SP + 4.
                ctx.R1 = temp_r13_52 + 4u;
                var temp_r2_zero_3 = 0u;
                ctx.N = (int)temp_r2_zero_3 < 0;
                ctx.Z = temp_r2_zero_3 == 0u;
                ctx.R2 = temp_r2_zero_3;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33930768, true);
                ctx.R14 = 33950831;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950830);
                Funcs.FUN_0205BE10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950830)) return;
            L34:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950816, 5, true));
                ctx.R1 = ctx.R0;
                ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4);
                var temp_r4_60 = ctx.R4;
                var temp_2060dd8 = temp_r4_60 + 0u;
                ctx.N = (int)temp_2060dd8 < 0;
                ctx.Z = temp_2060dd8 == 0u;
                ctx.C = temp_2060dd8 < temp_r4_60;
                ctx.V = (int)((temp_r4_60 ^ temp_2060dd8) & (0u ^ temp_2060dd8)) < 0;
                ctx.R0 = temp_2060dd8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33937292, true);
                ctx.R14 = 33950841;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950840);
                Funcs.FUN_0205D78C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950840)) return;
            L35:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950816, 4, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950928));
                ctx.R0 = 34601356u;
                // Reads the word 32 bytes into the block at 34601356. Only a value of exactly 1
                // runs the three calls on the frame area below; any other value goes to L38.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32);
                var temp_r0_191 = ctx.R0;
                var temp_2060de8 = temp_r0_191 - 1u;
                ctx.Z = temp_2060de8 == 0u;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950874, true);
                    goto L38;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950848, 5, true));
                var temp_r13_54 = ctx.R13;
                // R4 = SP + 116 and R1 = 224. Because 116 + 224 = 340, the area ends exactly at
                // the top of the local frame, just below the saved registers.
                ctx.R4 = temp_r13_54 + 116u;
                var temp_r4_63 = ctx.R4;
                var temp_2060df8 = temp_r4_63 + 0u;
                ctx.C = temp_2060df8 < temp_r4_63;
                ctx.V = (int)((temp_r4_63 ^ temp_2060df8) & (0u ^ temp_2060df8)) < 0;
                ctx.R0 = temp_2060df8;
                var temp_r1_size = 224u;
                ctx.N = (int)temp_r1_size < 0;
                ctx.Z = temp_r1_size == 0u;
                ctx.R1 = temp_r1_size;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33660176, true);
                ctx.R14 = 33950859;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950858);
                Funcs.FUN_02019D10(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950858)) return;
            L36:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950848, 4, true));
                // FUN_02079798 gets R0 = 0 and R1 = the SP + 116 area, whose address is still held
                // in R4.
                ctx.R0 = 0u;
                var temp_r4_66 = ctx.R4;
                var temp_2060e08 = temp_r4_66 + 0u;
                ctx.N = (int)temp_2060e08 < 0;
                ctx.Z = temp_2060e08 == 0u;
                ctx.C = temp_2060e08 < temp_r4_66;
                ctx.V = (int)((temp_r4_66 ^ temp_2060e08) & (0u ^ temp_2060e08)) < 0;
                ctx.R1 = temp_2060e08;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34051992, true);
                ctx.R14 = 33950867;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950866);
                Funcs.FUN_02079798(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950866)) return;
            L37:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950848, 4, true));
                var temp_r4_69 = ctx.R4;
                var temp_2060e14 = temp_r4_69 + 0u;
                ctx.C = temp_2060e14 < temp_r4_69;
                ctx.V = (int)((temp_r4_69 ^ temp_2060e14) & (0u ^ temp_2060e14)) < 0;
                // FUN_020B40C0 gets R0 = the same SP + 116 area and R1 = 0.
                ctx.R0 = temp_2060e14;
                var temp_r1_zero = 0u;
                ctx.N = (int)temp_r1_zero < 0;
                ctx.Z = temp_r1_zero == 0u;
                ctx.R1 = temp_r1_zero;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34291904, true);
                ctx.R14 = 33950875;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950874);
                Funcs.FUN_020B40C0(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950874)) return;
            L38:
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950848, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950880, 1, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950924));
                ctx.R0 = 35242104u;
                // Reads the word 32 bytes into the block at 35242104. A zero value goes straight
                // to the epilogue.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 32);
                var temp_r0_209 = ctx.R0;
                var temp_2060e24 = temp_r0_209 - 0u;
                ctx.N = (int)temp_2060e24 < 0;
                ctx.Z = temp_2060e24 == 0u;
                ctx.C = temp_r0_209 >= 0u;
                ctx.V = (int)((temp_r0_209 ^ 0u) & (temp_r0_209 ^ temp_2060e24)) < 0;
                if (ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950918, true);
                    goto L39;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950880, 6, true));
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.ReadWordCycles(33950940));
                ctx.R2 = 35256324u;
                ctx.R0 = 0u;
                // Bytes 0, 1 and 2 of the signed-byte array at 35256324 are each compared with -1,
                // formed as 0 - 1, 1 - 2 and 2 - 3 from the index just used. A stored 255
                // sign-extends to -1 and matches; any mismatch jumps to L39.
                ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R0);
                var temp_r0_218 = ctx.R0;
                ctx.R1 = temp_r0_218 - 1u;
                var temp_r1_213 = ctx.R1;
                var temp_r3_16 = ctx.R3;
                var temp_2060e3c = temp_r3_16 - temp_r1_213;
                ctx.N = (int)temp_2060e3c < 0;
                ctx.Z = temp_2060e3c == 0u;
                ctx.C = temp_r3_16 >= temp_r1_213;
                ctx.V = (int)((temp_r3_16 ^ temp_r1_213) & (temp_r3_16 ^ temp_2060e3c)) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950918, true);
                    goto L39;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950880, 5, true));
                ctx.R1 = 1u;
                ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                var temp_r1_222 = ctx.R1;
                ctx.R1 = temp_r1_222 - 2u;
                var temp_r3_18 = ctx.R3;
                var temp_r1_223 = ctx.R1;
                var temp_2060e50 = temp_r3_18 - temp_r1_223;
                ctx.N = (int)temp_2060e50 < 0;
                ctx.Z = temp_2060e50 == 0u;
                ctx.C = temp_r3_18 >= temp_r1_223;
                ctx.V = (int)((temp_r3_18 ^ temp_r1_223) & (temp_r3_18 ^ temp_2060e50)) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950918, true);
                    goto L39;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950880, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(33950912, 1, true));
                ctx.R1 = 2u;
                ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R2 + ctx.R1);
                var temp_r1_227 = ctx.R1;
                ctx.R1 = temp_r1_227 - 3u;
                var temp_r2_75 = ctx.R2;
                var temp_r1_228 = ctx.R1;
                var temp_2060e64 = temp_r2_75 - temp_r1_228;
                ctx.N = (int)temp_2060e64 < 0;
                ctx.Z = temp_2060e64 == 0u;
                ctx.C = temp_r2_75 >= temp_r1_228;
                ctx.V = (int)((temp_r2_75 ^ temp_r1_228) & (temp_r2_75 ^ temp_2060e64)) < 0;
                if (!ctx.Z) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33950918, true);
                    goto L39;
                }
                NTRModern.ARM9.Scheduler.Cycles += (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950912, 2, true));
                // FUN_02064738 is reached only when all three bytes equal -1 and the word at
                // 35242104 + 32 is non-zero.
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33965880, true);
                ctx.R14 = 33950919;
                LibRecomp.ARM9.Recomp.PushActiveCall(33950918);
                Funcs.FUN_02064738(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(33950918)) return;
            L39:
                NTRModern.ARM9.Scheduler.Cycles += 1L + (long)(LibRecomp.ARM9.CPUTiming.FetchCycles(33950912, 2, true));
                // Releases the 340-byte local area, so SP again points at the saved R4.
                ctx.R13 = ctx.R13 + 340;
                var addrspsp = ctx.R13;
                var addrspsp_aligned = (ctx.R13);
                // Reloads R4 to R7 from the offsets they were stored at. The saved R14 goes into a
                // local, not into R14, because it decides where execution goes next.
                ctx.R4 = NTRModern.ARM9.Memory.Read32(addrspsp_aligned);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(addrspsp_aligned+4);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(addrspsp_aligned+8);
                ctx.R7 = NTRModern.ARM9.Memory.Read32(addrspsp_aligned+12);
                var temp_58Saved = NTRModern.ARM9.Memory.Read32(addrspsp_aligned+16);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(addrspsp_aligned, 5, false);
                // SP returns to its value on entry, the 20 saved bytes now released.
                ctx.R13 = addrspsp + 20;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(temp_58Saved, (temp_58Saved & 1) != 0);
                // A popped value equal to the caller's return address, ignoring bit 0, is the
                // normal return. L40 then sets the processor state from bit 0 of that value.
                if ((temp_58Saved & ~1u) == returnOriginThumb) goto L40;
                // Any other popped value that matches one of these addresses inside the routine
                // continues at the matching label.
                switch (temp_58Saved & ~1u) {
                    case 33950352: goto L0;
                    case 33950354: goto L1;
                    case 33950378: goto L3;
                    case 33950412: goto L6;
                    case 33950480: goto L8;
                    case 33950488: goto L10;
                    case 33950492: goto L11;
                    case 33950524: goto L14;
                    case 33950528: goto L15;
                    case 33950562: goto L18;
                    case 33950576: goto L19;
                    case 33950616: goto L21;
                    case 33950656: goto L24;
                    case 33950672: goto L25;
                    case 33950676: goto L26;
                    case 33950702: goto L27;
                    case 33950742: goto L29;
                    case 33950744: goto L30;
                    case 33950748: goto L31;
                    case 33950840: goto L35;
                    case 33950874: goto L38;
                    case 33950918: goto L39;
                }
                // A value in the range from 33950334 up to but not including 33950968 that matched
                // no label raises JumpError. The unsigned subtraction makes values below 33950334
                // wrap to large numbers that fail the test; for example, 33950400 - 33950334 = 66
                // < 634 throws.
                if ((temp_58Saved & ~1u) - 33950334 < 634u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_02060A7C", 33950920, temp_58Saved);
                var entryReturnAddr = ctx.R14;
                // Any other value goes to IndirectJump, and TailJump then completes the exit using
                // the entry R14 and the caller's return address.
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, temp_58Saved);
                LibRecomp.ARM9.Recomp.TailJump(ctx, entryReturnAddr, returnOriginThumb);
            // CPSR bit 5, the Thumb state bit, is set to bit 0 of the popped value and all other
            // bits are kept. A value of 33950375 would set the bit, while 33950374 would clear it.
            L40:
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((temp_58Saved & 1u) << 5), 0xFF);
            }
        }
    }
}
