/*
 * Runs the emulated ARM9 routine at 0x205a270 against the registers in RecompContext and emulated
 * memory, and charges cycles to Scheduler as each block runs. It saves R4-R7 and LR and reserves a
 * 36-byte frame. It keeps the entry R0, R1 and R2 in R5, R4 and R6 and stores the entry R3 at the
 * frame bottom, then sets up two local blocks at sp+24 and sp+12 through a chain of calls. A word
 * reached through the pointer at sp+20 picks the path: 4 runs one of two call sequences chosen by
 * bit 2 of entry R0, 3 runs one call to FUN_0205815C, and any other value goes straight to the
 * shared tail. The tail hands the locals to three more calls, then restores registers and returns,
 * either plainly or through indirect-jump handling.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        // original: FUN_0205A270
        public static partial class Original {
            public static void FUN_0205A270(RecompContext ctx) {
                Recomp.NoteEntry((uint)33923696U); // 0x205a270
                // save0 is the caller's return address with its Thumb bit cleared; the epilogue
                // compares the popped LR with it to tell a plain return from a jump elsewhere.
                uint save0 = ctx.R14 & ~1U;
                // With a resume pending, control goes to PendingDispatch at the end, which jumps
                // to a matching resume_ label or else falls back to the entry label just below.
                if (Recomp.HasPendingResume) goto PendingDispatch;
                resume_33923696:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923680U, 8, true); // 0x205a260
                Recomp.NoteBlock(ctx, 33923696U);
                // Pending scheduler events are checked only here, after the first block's fetch
                // cost is charged; the rest of the body adds cycles without checking again.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, (uint)33923696U);
                }
                {
                    uint temp_r13_0 = (uint)(ctx.R13);
                    {
                        // Pushes R4-R7 and LR as five words upward from sp-20, lowest register at
                        // the lowest address, so the epilogue reads them back in the same order
                        // from the same base.
                        uint ptr = temp_r13_0 - 20U;
                        Memory.Write32(ptr, ctx.R4);
                        Memory.Write32(ptr + 4U, ctx.R5);
                        Memory.Write32(ptr + 8U, ctx.R6);
                        Memory.Write32(ptr + 12U, ctx.R7);
                        Memory.Write32(ptr + 16U, ctx.R14);
                        // Five sequential stores cost less than five separate ones, so that saving
                        // is taken back off the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ptr, 5, true);
                        ctx.R13 = temp_r13_0 - 20U;
                    }
                    // Reserves a 36-byte frame. The code below uses sp+0 for entry R3, sp+4 for a
                    // shifted copy of it, sp+8 for the first call's result, and the local blocks
                    // at sp+12 and sp+24.
                    ctx.R13 = ctx.R13 - 36U;
                    ctx.R5 = ctx.R0;
                    ctx.R4 = ctx.R1;
                    {
                        uint temp_r2 = (uint)(ctx.R2);
                        uint temp_r6 = temp_r2 + 0;
                        // Copying R2 into R6 is an add of zero that also sets flags: N and Z
                        // follow the value, and C and V always come out false because adding zero
                        // cannot carry or overflow.
                        ctx.N = (int)(temp_r6) < 0;
                        ctx.Z = temp_r6 == 0;
                        ctx.C = temp_r6 < temp_r2;
                        ctx.V = ((((temp_r2 ^ temp_r6) & (0 ^ temp_r6))) & 0x80000000) != 0;
                        ctx.R6 = temp_r6;
                    }
                    // Entry R3 is kept at sp+0 until it is read back on the value-4 path.
                    Memory.Write32(ctx.R13, ctx.R3);
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33922452U, true); // 0x2059d94
                // LR gets the resume address plus one, so bit 0 is set, the same bit the epilogue
                // below turns into the Thumb flag.
                ctx.R14 = (uint)33923713U;
                // PushActiveCall and PopActiveCall bracket every call with its resume address, and
                // the same pattern repeats for each call below.
                Recomp.PushActiveCall((uint)33923712U);
                Funcs.FUN_02059D94(ctx);
                Recomp.PopActiveCall();
                // If an unwind is under way after the call and TryResumeAt cannot resume at this
                // address, the routine returns at once and skips its epilogue; the same check
                // follows every call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923712U)) return;
                resume_33923712:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923712U, 4, true);
                // The result of FUN_02059D94 is parked at sp+8; the tail reads the word 8 bytes
                // into what it points to.
                Memory.Write32(ctx.R13 + 8U, ctx.R0);
                // FUN_0205A5F8 gets the address of the block at sp+24, and the first word of that
                // block is overwritten with a constant right after the call returns.
                ctx.R0 = ctx.R13 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33924600U, true); // 0x205a5f8
                ctx.R14 = (uint)33923721U;
                Recomp.PushActiveCall((uint)33923720U);
                Funcs.FUN_0205A5F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923720U)) return;
                resume_33923720:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923712U, 6, true);
                // ReadWordCycles charges a word read at the given address, while the constant
                // itself goes straight into R0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33923896U);
                ctx.R0 = 34581420U;
                // R7 holds sp+12 from here. The value-3 path still passes it as R0, while the
                // value-4 path replaces it.
                ctx.R7 = ctx.R13 + 12U;
                Memory.Write32(ctx.R13 + 24U, ctx.R0);
                {
                    uint temp_r7 = (uint)(ctx.R7);
                    uint temp_r0_47 = temp_r7 + 0;
                    ctx.N = (int)(temp_r0_47) < 0;
                    ctx.Z = temp_r0_47 == 0;
                    ctx.C = temp_r0_47 < temp_r7;
                    ctx.V = ((((temp_r7 ^ temp_r0_47) & (0 ^ temp_r0_47))) & 0x80000000) != 0;
                    ctx.R0 = temp_r0_47;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33924584U, true); // 0x205a5e8
                ctx.R14 = (uint)33923733U;
                Recomp.PushActiveCall((uint)33923732U);
                Funcs.FUN_0205A5E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923732U)) return;
                resume_33923732:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923712U, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33923900U);
                // A second constant goes into the first word of the sp+12 block, after
                // FUN_0205A5E8 has received that block.
                ctx.R0 = 34581436U;
                {
                    uint temp_r4 = (uint)(ctx.R4);
                    uint temp_r1_23 = temp_r4 + 0;
                    ctx.N = (int)(temp_r1_23) < 0;
                    ctx.Z = temp_r1_23 == 0;
                    ctx.C = temp_r1_23 < temp_r4;
                    ctx.V = ((((temp_r4 ^ temp_r1_23) & (0 ^ temp_r1_23))) & 0x80000000) != 0;
                    ctx.R1 = temp_r1_23;
                }
                Memory.Write32(ctx.R13 + 12U, ctx.R0);
                // FUN_0205862C receives the sp+24 block and entry R1; FUN_020580A8 then receives
                // the sp+12 block and the same entry R1.
                ctx.R0 = ctx.R13 + 24U;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33916460U, true); // 0x205862c
                ctx.R14 = (uint)33923745U;
                Recomp.PushActiveCall((uint)33923744U);
                Funcs.FUN_0205862C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923744U)) return;
                resume_33923744:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923744U, 4, true);
                ctx.R0 = ctx.R7;
                {
                    uint temp_r4_2 = (uint)(ctx.R4);
                    uint temp_r1_24 = temp_r4_2 + 0;
                    ctx.N = (int)(temp_r1_24) < 0;
                    ctx.Z = temp_r1_24 == 0;
                    ctx.C = temp_r1_24 < temp_r4_2;
                    ctx.V = ((((temp_r4_2 ^ temp_r1_24) & (0 ^ temp_r1_24))) & 0x80000000) != 0;
                    ctx.R1 = temp_r1_24;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33915048U, true); // 0x20580a8
                ctx.R14 = (uint)33923753U;
                Recomp.PushActiveCall((uint)33923752U);
                Funcs.FUN_020580A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923752U)) return;
                resume_33923752:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923744U, 4, true);
                // sp+20 lies 8 bytes into the block at sp+12. The pointer loaded from it replaces
                // entry R1 in R4 for the rest of the body, and the word it points to picks the
                // path.
                ctx.R4 = Word(ctx.R13 + 20U);
                ctx.R0 = Word(ctx.R4);
                {
                    uint temp_r0_49 = ctx.R0;
                    uint temp_r1_25 = 4U;
                    {
                        // This compare updates only Z and V, and the branch reads only Z, so N and
                        // C keep their earlier values.
                        uint difference = temp_r0_49 - temp_r1_25;
                        ctx.Z = difference == 0;
                        ctx.V = ((((temp_r0_49 ^ temp_r1_25) & (temp_r0_49 ^ difference))) & 0x80000000) != 0;
                    }
                }
                // Any value other than 4 branches to the test for 3 at resume_33923830, with R0
                // still holding that value.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)33923830U, true);
                    goto resume_33923830;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923744U, 8, true) + CPUTiming.FetchCycles((uint)33923776U, 2, true);
                // R7 becomes the low two bits of entry R0 moved to bits 13-14: a left shift by 30
                // then a logical right shift by 17 drops everything else. For entry R0 = 5, 5 <<
                // 30 is 0x40000000, and 0x40000000 >> 17 is 0x2000.
                ctx.R0 = ctx.R5 << 30;
                ctx.R7 = ctx.R0 >> 17;
                ctx.R0 = Word(ctx.R13);
                // R6 becomes entry R2 times 512. For entry R2 = 3 this is 0x600, so with the R7 of
                // the example above, R7 + R6 passed later as R1 is 0x2600.
                ctx.R6 = ctx.R6 << 9;
                {
                    uint temp_r0_50 = ctx.R0 << 9;
                    ctx.N = (int)(temp_r0_50) < 0;
                    ctx.Z = temp_r0_50 == 0;
                    // A left shift by 9 sets C from bit 23 of the old value, the last bit shifted
                    // out.
                    ctx.C = (ctx.R0 & 0x800000) != 0;
                    ctx.R0 = temp_r0_50;
                }
                // sp+4 holds entry R3 times 512. It is reused as R1 here and as R2 for
                // FUN_020020F4.
                Memory.Write32(ctx.R13 + 4U, ctx.R0);
                // R0 is the word 12 bytes into the block pointed to by R4, the same word loaded
                // again before FUN_020020F4 and FUN_0200206C.
                ctx.R0 = Word(ctx.R4 + 12U);
                ctx.R1 = Word(ctx.R13 + 4U);
                // The false argument charges this jump as one into ARM state, unlike every other
                // call in this routine, which passes true.
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33569692U, false); // 0x2003b9c
                ctx.R14 = (uint)33923781U;
                Recomp.PushActiveCall((uint)33923780U);
                Funcs.FUN_02003B9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923780U)) return;
                resume_33923780:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923776U, 4, true);
                ctx.R0 = 4U;
                // Bit 2 of entry R0 picks the sequence. When it is set, R0 & 4 equals 4 and the
                // code falls through to FUN_020020E4, FUN_020020F4 and FUN_02002138; when it is
                // clear, it branches to resume_33923808 for FUN_0200200C, FUN_0200206C and
                // FUN_020020B8.
                ctx.R0 = ctx.R0 & ctx.R5;
                {
                    uint temp_r0_51 = ctx.R0;
                    uint temp_r1_26 = 4U;
                    {
                        uint difference = temp_r0_51 - temp_r1_26;
                        ctx.N = (int)(difference) < 0;
                        ctx.Z = difference == 0;
                        ctx.C = temp_r0_51 >= temp_r1_26;
                        ctx.V = ((((temp_r0_51 ^ temp_r1_26) & (temp_r0_51 ^ difference))) & 0x80000000) != 0;
                    }
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)33923808U, true);
                    goto resume_33923808;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923776U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33562852U, true); // 0x20020e4
                ctx.R14 = (uint)33923793U;
                Recomp.PushActiveCall((uint)33923792U);
                Funcs.FUN_020020E4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923792U)) return;
                resume_33923792:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923776U, 5, true);
                ctx.R0 = Word(ctx.R4 + 12U);
                ctx.R2 = Word(ctx.R13 + 4U);
                {
                    uint temp_r7_1 = ctx.R7;
                    uint temp_r6_17 = ctx.R6;
                    // R1 = R7 + R6, the bits 13-14 field plus entry R2 times 512 worked out above.
                    uint temp_r1_27 = temp_r7_1 + temp_r6_17;
                    ctx.N = (int)(temp_r1_27) < 0;
                    ctx.Z = temp_r1_27 == 0;
                    ctx.C = temp_r1_27 < temp_r7_1;
                    ctx.V = ((((temp_r7_1 ^ temp_r1_27) & (temp_r6_17 ^ temp_r1_27))) & 0x80000000) != 0;
                    ctx.R1 = temp_r1_27;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33562868U, true); // 0x20020f4
                ctx.R14 = (uint)33923803U;
                Recomp.PushActiveCall((uint)33923802U);
                Funcs.FUN_020020F4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923802U)) return;
                resume_33923802:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923776U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33562936U, true); // 0x2002138
                ctx.R14 = (uint)33923807U;
                Recomp.PushActiveCall((uint)33923806U);
                Funcs.FUN_02002138(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923806U)) return;
                resume_33923806:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923776U, 1, true);
                // Both bit-2 sequences end by jumping to the shared tail at resume_33923868.
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33923868U, true);
                goto resume_33923868;
                resume_33923808: Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923808U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33562636U, true); // 0x200200c
                ctx.R14 = (uint)33923813U;
                Recomp.PushActiveCall((uint)33923812U);
                Funcs.FUN_0200200C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923812U)) return;
                resume_33923812:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923808U, 6, true);
                // This sequence passes a fixed 4 << 7 = 512 as R2 instead of the sp+4 value. The
                // shift leaves C clear because bit 25 of 4 is zero.
                ctx.R2 = 4U;
                ctx.R0 = Word(ctx.R4 + 12U);
                {
                    uint temp_r2 = (uint)(ctx.R2);
                    uint temp_r7_2 = ctx.R7;
                    uint temp_r6_18 = ctx.R6;
                    uint temp_r1_28 = temp_r7_2 + temp_r6_18;
                    // Here the add updates only V; N, Z and C come from the shift of R2 that
                    // follows.
                    ctx.V = ((((temp_r7_2 ^ temp_r1_28) & (temp_r6_18 ^ temp_r1_28))) & 0x80000000) != 0;
                    ctx.R1 = temp_r1_28;
                    uint temp_r22 = temp_r2 << 7;
                    ctx.N = (int)(temp_r22) < 0;
                    ctx.Z = temp_r22 == 0;
                    ctx.C = (ctx.R2 & 0x2000000) != 0;
                    ctx.R2 = temp_r22;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33562732U, true); // 0x200206c
                ctx.R14 = (uint)33923825U;
                Recomp.PushActiveCall((uint)33923824U);
                Funcs.FUN_0200206C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923824U)) return;
                resume_33923824:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923808U, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33562808U, true); // 0x20020b8
                ctx.R14 = (uint)33923829U;
                Recomp.PushActiveCall((uint)33923828U);
                Funcs.FUN_020020B8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923828U)) return;
                resume_33923828:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923808U, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33923868U, true);
                goto resume_33923868;
                // Only the result of comparing with 3 matters: any other value skips to the tail
                // without calling anything.
                resume_33923830: Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923808U, 2, true);
                {
                    uint temp_r0_52 = ctx.R0;
                    uint temp_r1_29 = 3U;
                    {
                        uint difference = temp_r0_52 - temp_r1_29;
                        ctx.Z = difference == 0;
                    }
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)33923868U, true);
                    goto resume_33923868;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923808U, 3, true) + CPUTiming.FetchCycles((uint)33923840U, 1, true);
                ctx.R0 = 4U;
                // Bit 2 of entry R0 again picks the base in R1: set keeps the constant loaded from
                // a word read, clear builds 5 << 24.
                ctx.R0 = ctx.R0 & ctx.R5;
                {
                    uint temp_r0_54 = ctx.R0;
                    uint temp_r1_30 = 4U;
                    {
                        uint difference = temp_r0_54 - temp_r1_30;
                        ctx.Z = difference == 0;
                    }
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles((uint)33923850U, true);
                    goto resume_33923850;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923840U, 4, true);
                // On this path R7 is still sp+12 as set after FUN_0205A5F8, and R6 is entry R2
                // unshifted.
                ctx.R0 = ctx.R7;
                // R2 becomes entry R2 times 32; for entry R2 = 2 that is 64, which is added to the
                // base in R1 below.
                ctx.R2 = ctx.R6 << 5;
                Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)33923904U);
                ctx.R1 = 83887104U;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33923858U, true);
                goto resume_33923858;
                resume_33923850: Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923840U, 4, true);
                ctx.R1 = 5U;
                ctx.R0 = ctx.R7;
                ctx.R2 = ctx.R6 << 5;
                ctx.R1 = ctx.R1 << 24;
                resume_33923858: Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923840U, 5, true);
                ctx.R1 = ctx.R2 + ctx.R1;
                // R2 is passed as 0, and R3 becomes 0 - 1 = 0xFFFFFFFF, which leaves N set and Z,
                // C and V clear.
                ctx.R2 = 0U;
                {
                    uint temp_r2_28 = ctx.R2;
                    uint temp_r3_20 = 1U;
                    {
                        uint difference = temp_r2_28 - temp_r3_20;
                        ctx.N = (int)(difference) < 0;
                        ctx.Z = difference == 0;
                        ctx.C = temp_r2_28 >= temp_r3_20;
                        ctx.V = ((((temp_r2_28 ^ temp_r3_20) & (temp_r2_28 ^ difference))) & 0x80000000) != 0;
                        ctx.R3 = difference;
                    }
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33915228U, true); // 0x205815c
                ctx.R14 = (uint)33923869U;
                Recomp.PushActiveCall((uint)33923868U);
                Funcs.FUN_0205815C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923868U)) return;
                // Every path meets here. Both fetch terms are charged because execution runs from
                // the end of one block into the next.
                resume_33923868: Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923840U, 2, true) + CPUTiming.FetchCycles((uint)33923872U, 4, true);
                // R1 is the word 8 bytes into the result FUN_02059D94 returned and sp+8 kept.
                ctx.R1 = Word(ctx.R13 + 8U);
                // R4 keeps sp+24 so the same block can go to FUN_0202674C after FUN_02026730.
                ctx.R4 = ctx.R13 + 24U;
                ctx.R1 = Word(ctx.R1 + 8U);
                {
                    uint temp_r4_3 = (uint)(ctx.R4);
                    uint temp_r0_56 = temp_r4_3 + 0;
                    ctx.N = (int)(temp_r0_56) < 0;
                    ctx.Z = temp_r0_56 == 0;
                    ctx.C = temp_r0_56 < temp_r4_3;
                    ctx.V = ((((temp_r4_3 ^ temp_r0_56) & (0 ^ temp_r0_56))) & 0x80000000) != 0;
                    ctx.R0 = temp_r0_56;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33916640U, true); // 0x20586e0
                ctx.R14 = (uint)33923881U;
                Recomp.PushActiveCall((uint)33923880U);
                Funcs.FUN_020586E0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923880U)) return;
                resume_33923880:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923872U, 3, true);
                // FUN_02026730 gets the sp+12 block and then FUN_0202674C the sp+24 block, the
                // reverse of the order in which the two blocks were first handed to FUN_0205A5F8
                // and FUN_0205A5E8.
                ctx.R0 = ctx.R13 + 12U;
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33711920U, true); // 0x2026730
                ctx.R14 = (uint)33923887U;
                Recomp.PushActiveCall((uint)33923886U);
                Funcs.FUN_02026730(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923886U)) return;
                resume_33923886:
                Scheduler.Cycles += CPUTiming.FetchCycles((uint)33923872U, 3, true);
                {
                    uint temp_r4_4 = (uint)(ctx.R4);
                    uint temp_r0_57 = temp_r4_4 + 0;
                    ctx.N = (int)(temp_r0_57) < 0;
                    ctx.Z = temp_r0_57 == 0;
                    ctx.C = temp_r0_57 < temp_r4_4;
                    ctx.V = ((((temp_r4_4 ^ temp_r0_57) & (0 ^ temp_r0_57))) & 0x80000000) != 0;
                    ctx.R0 = temp_r0_57;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)33711948U, true); // 0x202674c
                ctx.R14 = (uint)33923893U;
                Recomp.PushActiveCall((uint)33923892U);
                Funcs.FUN_0202674C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33923892U)) return;
                resume_33923892:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)33923872U, 2, true);
                // Frees the 36-byte frame so that sp points at the five words pushed on entry,
                // which are then read back.
                ctx.R13 = ctx.R13 + 36U;
                {
                    uint temp_r13_3 = (uint)(ctx.R13);
                    uint temp_r2_29 = temp_r13_3;
                    ctx.R4 = Memory.Read32(temp_r2_29);
                    ctx.R5 = Memory.Read32(temp_r2_29 + 4U);
                    ctx.R6 = Memory.Read32(temp_r2_29 + 8U);
                    ctx.R7 = Memory.Read32(temp_r2_29 + 12U);
                    uint temp_lr_0 = Memory.Read32(temp_r2_29 + 16U);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp_r2_29, 5, false);
                    ctx.R13 = temp_r13_3 + 20U;
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp_lr_0, (temp_lr_0 & 1) != 0);
                    // A popped LR equal to save0 is a plain return, and only the Thumb flag is
                    // updated. Any other target is first matched against this routine's resume
                    // labels.
                    if ((temp_lr_0 & ~1U) != save0) {
                        switch (temp_lr_0 & ~1U) {
                            case 33923808: goto resume_33923808;
                            case 33923830: goto resume_33923830;
                            case 33923850: goto resume_33923850;
                            case 33923858: goto resume_33923858;
                            case 33923868: goto resume_33923868;
                        }
                        // A target inside this routine's range that is not a known label throws
                        // JumpError. Targets outside the range go through IndirectJump and then
                        // TailJump with the current LR and save0.
                        if ((temp_lr_0 & ~1U) >= 0x205a272 && (temp_lr_0 & ~1U) < 0x205a344) {
                            throw Recomp.JumpError("FUN_0205A270", 33923894U, temp_lr_0);
                        }
                        {
                            uint target = ctx.R14;
                            Recomp.IndirectJump(ctx, temp_lr_0);
                            Recomp.TailJump(ctx, target, save0);
                        }
                    }
                    // Bit 5 of CPSR is the Thumb flag. It is rewritten from bit 0 of the return
                    // address, and every other bit is kept.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((temp_lr_0 & 1) << 5)), 0xff);
                }
                return;
                PendingDispatch:
                if (Recomp.TakePendingResume((uint)33923712U)) goto resume_33923712;
                if (Recomp.TakePendingResume((uint)33923720U)) goto resume_33923720;
                if (Recomp.TakePendingResume((uint)33923732U)) goto resume_33923732;
                if (Recomp.TakePendingResume((uint)33923744U)) goto resume_33923744;
                if (Recomp.TakePendingResume((uint)33923752U)) goto resume_33923752;
                if (Recomp.TakePendingResume((uint)33923780U)) goto resume_33923780;
                if (Recomp.TakePendingResume((uint)33923792U)) goto resume_33923792;
                if (Recomp.TakePendingResume((uint)33923802U)) goto resume_33923802;
                if (Recomp.TakePendingResume((uint)33923806U)) goto resume_33923806;
                if (Recomp.TakePendingResume((uint)33923808U)) goto resume_33923808;
                if (Recomp.TakePendingResume((uint)33923812U)) goto resume_33923812;
                if (Recomp.TakePendingResume((uint)33923824U)) goto resume_33923824;
                if (Recomp.TakePendingResume((uint)33923828U)) goto resume_33923828;
                if (Recomp.TakePendingResume((uint)33923830U)) goto resume_33923830;
                if (Recomp.TakePendingResume((uint)33923850U)) goto resume_33923850;
                if (Recomp.TakePendingResume((uint)33923858U)) goto resume_33923858;
                if (Recomp.TakePendingResume((uint)33923868U)) goto resume_33923868;
                if (Recomp.TakePendingResume((uint)33923880U)) goto resume_33923880;
                if (Recomp.TakePendingResume((uint)33923886U)) goto resume_33923886;
                if (Recomp.TakePendingResume((uint)33923892U)) goto resume_33923892;
                goto resume_33923696;
            }
        }
    }
}
