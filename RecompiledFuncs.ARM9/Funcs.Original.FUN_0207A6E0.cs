/*
 * Runs one emulated routine on the shared RecompContext registers and guest memory. The selector
 * arrives in R0 and a group number in R1. It fills a table of 16-byte entries at 0x21a4a08 from
 * one of several source lists, or from a 598-byte record. It passes the resulting count to
 * FUN_0207A680 and FUN_020185E8, then writes nine per-slot values for the chosen group into a
 * block whose pointer FUN_020B4BDC returns, and finishes by calling FUN_020B4C30. Each step
 * charges Scheduler.Cycles, and each call out can end in an unwind that either resumes at a label
 * here or leaves at once.
 */
using System;
using NTRModern.ARM9;
using LibRecomp.ARM9;

namespace RecompiledFuncs
{
    namespace ARM9 {
        public static partial class Funcs
        {
            public static partial class Original
            {
                /// <summary>
                /// Inputs are ctx.R0, the selector, copied to R4 and kept there throughout, and
                /// ctx.R1, the group number, saved at [sp+0] and later scaled by nine. R4 to R7 and
                /// R13 are reloaded before leaving, while R0 to R3, R12 and the flags come back
                /// changed by the work and the calls.
                /// </summary>
                public static void FUN_0207A6E0(LibRecomp.RecompContext ctx)
                {
                    // Sits before the resume check, so it is reached on every entry, resumed or
                    // not.
                    Recomp.NoteEntry(0x207a6e0u);
                    // Entry return address with bit 0 cleared. The epilogue compares the popped
                    // return address with it to tell an ordinary return from any other target.
                    uint r14_as = (ctx.R14 & 0xfffffffeu);
                    // When a resume is pending, the first address that TakePendingResume accepts
                    // picks the label to continue from. The prologue is skipped on that path, so
                    // the 0x58 bytes of saved registers and locals are not rebuilt.
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(0x207a6f0u)) goto after_0;
                        if (Recomp.TakePendingResume(0x207a706u)) goto l_0207a706;
                        if (Recomp.TakePendingResume(0x207a722u)) goto l_0207a722;
                        if (Recomp.TakePendingResume(0x207a72au)) goto l_0207a72a;
                        if (Recomp.TakePendingResume(0x207a74cu)) goto l_0207a74c;
                        if (Recomp.TakePendingResume(0x207a752u)) goto l_0207a752;
                        if (Recomp.TakePendingResume(0x207a756u)) goto l_0207a756;
                        if (Recomp.TakePendingResume(0x207a77au)) goto l_0207a77a;
                        if (Recomp.TakePendingResume(0x207a79eu)) goto l_0207a79e;
                        if (Recomp.TakePendingResume(0x207a7c2u)) goto l_0207a7c2;
                        if (Recomp.TakePendingResume(0x207a7d0u)) goto l_0207a7d0;
                        if (Recomp.TakePendingResume(0x207a7f6u)) goto l_0207a7f6;
                        if (Recomp.TakePendingResume(0x207a7fcu)) goto l_0207a7fc;
                        if (Recomp.TakePendingResume(0x207a804u)) goto l_0207a804;
                        if (Recomp.TakePendingResume(0x207a824u)) goto l_0207a824;
                        if (Recomp.TakePendingResume(0x207a82au)) goto l_0207a82a;
                        if (Recomp.TakePendingResume(0x207a854u)) goto l_0207a854;
                        if (Recomp.TakePendingResume(0x207a85cu)) goto l_0207a85c;
                        if (Recomp.TakePendingResume(0x207a86cu)) goto l_0207a86c;
                        if (Recomp.TakePendingResume(0x207a878u)) goto l_0207a878;
                        if (Recomp.TakePendingResume(0x207a886u)) goto l_0207a886;
                        if (Recomp.TakePendingResume(0x207a890u)) goto l_0207a890;
                        if (Recomp.TakePendingResume(0x207a894u)) goto l_0207a894;
                        if (Recomp.TakePendingResume(0x207a8b2u)) goto l_0207a8b2;
                        if (Recomp.TakePendingResume(0x207a8d6u)) goto l_0207a8d6;
                        if (Recomp.TakePendingResume(0x207a8f4u)) goto l_0207a8f4;
                        if (Recomp.TakePendingResume(0x207a90eu)) goto l_0207a90e;
                        if (Recomp.TakePendingResume(0x207a91au)) goto l_0207a91a;
                        if (Recomp.TakePendingResume(0x207a926u)) goto l_0207a926;
                        if (Recomp.TakePendingResume(0x207a938u)) goto l_0207a938;
                        if (Recomp.TakePendingResume(0x207a93cu)) goto l_0207a93c;
                        if (Recomp.TakePendingResume(0x207a94au)) goto l_0207a94a;
                        if (Recomp.TakePendingResume(0x207a956u)) goto l_0207a956;
                        if (Recomp.TakePendingResume(0x207a984u)) goto l_0207a984;
                        if (Recomp.TakePendingResume(0x207a98eu)) goto l_0207a98e;
                        if (Recomp.TakePendingResume(0x207a99cu)) goto l_0207a99c;
                        if (Recomp.TakePendingResume(0x207a99eu)) goto l_0207a99e;
                        if (Recomp.TakePendingResume(0x207a9a2u)) goto l_0207a9a2;
                        if (Recomp.TakePendingResume(0x207a9a8u)) goto l_0207a9a8;
                        if (Recomp.TakePendingResume(0x207a9b4u)) goto l_0207a9b4;
                    }
                    // Each block adds its fetch cost first, and HandleEvents runs only once the
                    // accumulated cycles reach Scheduler.NextEvent. Because loop heads repeat this
                    // check, long loops still let events run on every pass.
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a6e0u, 8, true);
                    Recomp.NoteBlock(ctx, 0x207a6e0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a6e0u);
                    // Prologue pushes R4, R5, R6, R7 and R14 into 20 bytes, with R4 at the lowest
                    // address. Example: R13 = 0x02300000 puts the block at 0x022FFFEC to
                    // 0x022FFFFF.
                    uint r13_oj_ol = ctx.R13;
                    uint r13_ok_ol = (r13_oj_ol - 0x14);
                    Memory.Write32(r13_ok_ol, ctx.R4);
                    Memory.Write32(r13_ok_ol + 4, ctx.R5);
                    Memory.Write32(r13_ok_ol + 8, ctx.R6);
                    Memory.Write32(r13_ok_ol + 12, ctx.R7);
                    Memory.Write32(r13_ok_ol + 16, ctx.R14);
                    // Five consecutive word stores cost less than five separate ones, so the
                    // sequential saving is subtracted after they are written.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_ok_ol, 5, true);
                    // R13 drops by 0x14 for the saved registers and then by 0x44 for locals, 0x58
                    // in total. Continuing the example, the new R13 is 0x022FFFA8.
                    ctx.R13 = (r13_oj_ol - 0x14);
                    ctx.R13 = ctx.R13 - 0x44;
                    // Each constant load is preceded by a word-read charge at the address it is
                    // fetched from. The same pattern repeats for every constant below.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R2 = 0x21a4a08u;
                    ctx.R3 = 0;
                    // [sp+0] keeps the incoming R1. Later code reads it back as the group number,
                    // and the R4 == -1 path replaces it with 0.
                    Memory.Write32(ctx.R13, ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9bcu);
                    // R6 = 0x129 (297) is the bound of the clearing loop. R1 = 0 is the value that
                    // loop stores, and R1 is still 0 when any fill loop starts.
                    ctx.R6 = 0x129;
                    ctx.R4 = ctx.R0;
                    ctx.R1 = ctx.R3;
                // Clears word 0 of entries 0 to 296 in the 16-byte table at 0x21a4a08. Example: R3
                // = 0 writes 0x21a4a08 and R3 = 296 writes 0x21a5c88, after which R3 = 297 ends
                // the loop.
                after_0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a6e0u, 5, true);
                    Recomp.NoteBlock(ctx, 0x207a6f0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a6f0u);
                    // The entry offset is index * 16 and is taken before R3 is incremented, so
                    // entry 0 is written first.
                    ctx.R0 = ctx.R3 << 4;
                    ctx.R3 = ctx.R3 + 0x1;
                    Memory.Write32(ctx.R2 + ctx.R0, ctx.R1);
                    uint r3_2763_2786_2798 = ctx.R3;
                    uint r6_2766_2789_2801 = ctx.R6;
                    uint val_2797 = (r3_2763_2786_2798 - r6_2766_2789_2801);
                    ctx.N = ((int)val_2797 < 0);
                    // V is signed overflow of R3 - R6: it is set when the operands' signs differ
                    // and the result's sign differs from R3. N != V is then a correct signed
                    // less-than even when the subtraction overflows.
                    ctx.V = ((((r3_2763_2786_2798 ^ r6_2766_2789_2801) & (r3_2763_2786_2798 ^ val_2797)) & 0x80000000u) != 0);
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a6f0u, true);
                        goto after_0;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a6e0u, 3, true) + CPUTiming.FetchCycles(0x207a700u, 1, true);
                    // Three-way split of the selector against R0 = ~0 = -1. Greater goes to the
                    // range check, equal goes to l_0207a722, and anything below -1 goes to the
                    // record path at l_0207a7c2.
                    ctx.R0 = 0;
                    ctx.R0 = ~(ctx.R0);
                    uint cpsr_val_2874 = ctx.R4;
                    uint b_val_2875 = ctx.R0;
                    uint val_2877 = cpsr_val_2874 - b_val_2875;
                    ctx.N = ((int)val_2877 < 0);
                    ctx.Z = (val_2877 == 0);
                    ctx.V = ((((cpsr_val_2874 ^ b_val_2875) & (cpsr_val_2874 ^ val_2877)) & 0x80000000u) != 0);
                    // !Z together with N == V is signed greater-than, so every selector from 0
                    // upward takes this branch.
                    if (!ctx.Z && ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a706u, true);
                        goto l_0207a706;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a700u, 1, true);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a722u, true);
                        goto l_0207a722;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a700u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a7c2u, true);
                    goto l_0207a7c2;
                // R4 - 20 compared unsigned with 3 keeps only selectors 20 to 23. Anything below
                // 20 wraps to a large value and, like 24 and up, goes to l_0207a7c2. Example: R4 =
                // 5 gives 0xFFFFFFF1, which is higher than 3.
                l_0207a706:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a700u, 4, true);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 - 0x14;
                    uint r0_2930_cmp_2956 = ctx.R0;
                    uint const_2958 = 0x3;
                    uint val_2959 = (r0_2930_cmp_2956 - const_2958);
                    ctx.Z = (val_2959 == 0);
                    // C is the unsigned no-borrow flag, so C && !Z means unsigned higher than 3.
                    ctx.C = (r0_2930_cmp_2956 >= const_2958);
                    if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a7c2u, true);
                        goto l_0207a7c2;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a700u, 6, true);
                    // Reads a halfword at 0x207a71a + 2 * (R4 - 20), sign-extends it by shifting
                    // left 16 and then arithmetically right 16, and adds it to 0x207a71c. Example:
                    // R4 = 22 reads the halfword at 0x207a71e.
                    ctx.R0 = ctx.R0 + ctx.R0;
                    ctx.R0 = ctx.R0 + 0x207a714u;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                    ctx.R0 = ctx.R0 << 16;
                    ctx.R0 = (uint)((int)ctx.R0 >> 16);
                    uint jump_target_2989 = (0x207a71cu + ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(jump_target_2989, true);
                    // Only the four fill loops are accepted targets. Any other computed target
                    // raises a switch error and does not continue.
                    switch (((jump_target_2989 & 4294967294u)))
                    {
                        case 0x207a72a:
                            goto l_0207a72a;
                        case 0x207a756:
                            goto l_0207a756;
                        case 0x207a77a:
                            goto l_0207a77a;
                        case 0x207a79e:
                            goto l_0207a79e;
                    }
                    throw Recomp.SwitchError("FUN_0207A6E0", 0x207a718u, jump_target_2989);
                // Selector -1 builds no entries: the count in R3 becomes 0 and [sp+0] is
                // overwritten with 0. The later ([sp] + 1) stores therefore write 1, and the slot
                // loop starts at entry 0.
                l_0207a722:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a720u, 4, true);
                    ctx.R0 = (uint)(0x0);
                    ctx.R3 = (uint)(0x0);
                    Memory.Write32((ctx.R13), ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a7fcu, true);
                    goto l_0207a7fc;
                // Fill loop over 189 four-byte source records at 0x219fc78. Entry i gets word 0 =
                // the halfword at record offset 0, word 1 = i, and word 2 = the byte at offset 2.
                // Example: i = 3 reads 0x219fc84 and writes the entry at 0x21a4a38.
                l_0207a72a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a720u, 11, true) + CPUTiming.FetchCycles(0x207a740u, 5, true);
                    Recomp.NoteBlock(ctx, 0x207a72au);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a72au);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9c0u);
                    ctx.R0 = 0x219fc78u;
                    // R3 = i * 4 indexes the source record and R7 = i * 16 the destination entry.
                    // R6 keeps the source record address for the byte read at +2.
                    ctx.R3 = (ctx.R1 << 2);
                    ctx.R6 = (ctx.R0 + ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9c0u);
                    ctx.R2 = 0x219fc78u;
                    ctx.R7 = (ctx.R1 << 4);
                    ctx.R3 = Loads.Halfword(ctx.R2 + ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R2 = 0x21a4a08u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R0 = 0x21a4a08u;
                    Memory.Write32(ctx.R2 + ctx.R7, ctx.R3);
                    ctx.R0 = ctx.R0 + ctx.R7;
                    Memory.Write32(ctx.R0 + 4, ctx.R1);
                    ctx.R2 = Memory.Read8((ctx.R6 + 0x2));
                    ctx.R1 = ctx.R1 + 0x1;
                    uint r1_3061_3166_3178 = ctx.R1;
                    uint const_3183 = 189;
                    uint val_3182 = (r1_3061_3166_3178 - const_3183);
                    ctx.N = ((int)val_3182 < 0);
                    ctx.C = (r1_3061_3166_3178 >= const_3183);
                    ctx.V = ((((r1_3061_3166_3178 ^ const_3183) & (r1_3061_3166_3178 ^ val_3182)) & 0x80000000u) != 0);
                    // Word 2 is stored between the compare and the branch, and the memory write
                    // leaves the flags set above untouched.
                    Memory.Write32(ctx.R0 + 8, ctx.R2);
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a72au, true);
                        goto l_0207a72a;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a740u, 1, true);
                    // Leaves with R0 = 189, the number of entries just written, which the shared
                    // tail hands to FUN_0207A680.
                    ctx.R0 = 0xbd;
                // Shared tail of the four fill loops: it calls FUN_0207A680 with R0 = entry count
                // and R1 = 9. The R0 result becomes the count in R3 used from here on.
                l_0207a74c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a740u, 3, true);
                    Recomp.NoteBlock(ctx, 0x207a74cu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a74cu);
                    ctx.R1 = 0x9;
                    ctx.N = ((int)ctx.R1 < 0);
                    ctx.Z = (ctx.R1 == 0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a680u, true);
                    // R14 is set to the address after the call with bit 0 set. Push/PopActiveCall
                    // bracket the call with this resume address. During an unwind, execution
                    // continues at l_0207a752 only if TryResumeAt accepts that address; otherwise
                    // the routine returns at once without running its epilogue.
                    ctx.R14 = 0x207a753;
                    Recomp.PushActiveCall(0x207a752u);
                    Funcs.FUN_0207A680(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a752u)) return;
                l_0207a752:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a740u, 2, true);
                    ctx.R3 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a7fcu, true);
                    goto l_0207a7fc;
                // Fill loop over 36 two-byte source records at 0x219f918. Word 0 = the byte at
                // offset 0, word 1 = i, word 2 = the byte at offset 1. It leaves with R0 = 36.
                l_0207a756:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a740u, 5, true) + CPUTiming.FetchCycles(0x207a760u, 11, true);
                    Recomp.NoteBlock(ctx, 0x207a756u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a756u);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9c4u);
                    ctx.R0 = 0x219f918u;
                    ctx.R3 = (ctx.R1 << 1);
                    ctx.R6 = (ctx.R0 + ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9c4u);
                    ctx.R2 = 0x219f918u;
                    ctx.R7 = (ctx.R1 << 4);
                    // This list stores a byte, not a halfword, as word 0, so entry values stay
                    // within 0 to 255.
                    ctx.R3 = Memory.Read8((ctx.R2 + ctx.R3));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R2 = 0x21a4a08u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R0 = 0x21a4a08u;
                    Memory.Write32(ctx.R2 + ctx.R7, ctx.R3);
                    ctx.R0 = ctx.R0 + ctx.R7;
                    Memory.Write32(ctx.R0 + 4, ctx.R1);
                    ctx.R2 = Memory.Read8((ctx.R6 + 0x1));
                    ctx.R1 = ctx.R1 + 0x1;
                    uint r1_3459_3590_3602 = ctx.R1;
                    uint const_3606 = 36;
                    uint val_3605 = (r1_3459_3590_3602 - const_3606);
                    ctx.N = ((int)val_3605 < 0);
                    ctx.C = (r1_3459_3590_3602 >= const_3606);
                    ctx.V = ((((r1_3459_3590_3602 ^ const_3606) & (r1_3459_3590_3602 ^ val_3605)) & 0x80000000u) != 0);
                    Memory.Write32(ctx.R0 + 8, ctx.R2);
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a756u, true);
                        goto l_0207a756;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a760u, 2, true);
                    ctx.R0 = 0x24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a74cu, true);
                    goto l_0207a74c;
                // Same layout as the loop above, but over 45 two-byte records at 0x219f960. It
                // leaves with R0 = 45 (0x2d).
                l_0207a77a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a760u, 3, true) + CPUTiming.FetchCycles(0x207a780u, 13, true);
                    Recomp.NoteBlock(ctx, 0x207a77au);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a77au);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9c8u);
                    ctx.R0 = 0x219f960u;
                    ctx.R3 = (ctx.R1 << 1);
                    ctx.R6 = (ctx.R0 + ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9c8u);
                    ctx.R2 = 0x219f960u;
                    ctx.R7 = (ctx.R1 << 4);
                    ctx.R3 = Memory.Read8((ctx.R2 + ctx.R3));
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R2 = 0x21a4a08u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R0 = 0x21a4a08u;
                    Memory.Write32(ctx.R2 + ctx.R7, ctx.R3);
                    ctx.R0 = ctx.R0 + ctx.R7;
                    Memory.Write32(ctx.R0 + 4, ctx.R1);
                    ctx.R2 = Memory.Read8((ctx.R6 + 0x1));
                    ctx.R1 = ctx.R1 + 0x1;
                    uint r1_4215_4412_4424 = ctx.R1;
                    uint const_4428 = 45;
                    uint val_4427 = (r1_4215_4412_4424 - const_4428);
                    ctx.N = ((int)val_4427 < 0);
                    ctx.C = (r1_4215_4412_4424 >= const_4428);
                    ctx.V = ((((r1_4215_4412_4424 ^ const_4428) & (r1_4215_4412_4424 ^ val_4427)) & 0x80000000u) != 0);
                    Memory.Write32(ctx.R0 + 8, ctx.R2);
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a77au, true);
                        goto l_0207a77a;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a780u, 2, true);
                    ctx.R0 = 0x2d;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a74cu, true);
                    goto l_0207a74c;
                // Fill loop over 297 four-byte records at 0x219ff6c, laid out like the 189-record
                // loop. The bound 0x129 is loaded into R0 for the compare, so R0 = 297 already
                // holds the count on exit and no extra move precedes l_0207a74c.
                l_0207a79e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a780u, 1, true) + CPUTiming.FetchCycles(0x207a7a0u, 16, true);
                    Recomp.NoteBlock(ctx, 0x207a79eu);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a79eu);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9ccu);
                    ctx.R0 = 0x219ff6cu;
                    ctx.R3 = (ctx.R1 << 2);
                    ctx.R6 = (ctx.R0 + ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9ccu);
                    ctx.R2 = 0x219ff6cu;
                    ctx.R7 = (ctx.R1 << 4);
                    ctx.R3 = Loads.Halfword(ctx.R2 + ctx.R3);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R2 = 0x21a4a08u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R0 = 0x21a4a08u;
                    Memory.Write32(ctx.R2 + ctx.R7, ctx.R3);
                    ctx.R0 = ctx.R0 + ctx.R7;
                    Memory.Write32(ctx.R0 + 4, ctx.R1);
                    ctx.R2 = Memory.Read8((ctx.R6 + 0x2));
                    ctx.R1 = ctx.R1 + 0x1;
                    Memory.Write32(ctx.R0 + 8, ctx.R2);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9bcu);
                    ctx.R0 = 0x129;
                    uint r1_4567_4692_4704 = ctx.R1;
                    uint r0_4570_4695_4707 = ctx.R0;
                    uint val_4706 = (r1_4567_4692_4704 - r0_4570_4695_4707);
                    ctx.N = ((int)val_4706 < 0);
                    ctx.C = (r1_4567_4692_4704 >= r0_4570_4695_4707);
                    ctx.V = ((((r1_4567_4692_4704 ^ r0_4570_4695_4707) & (r1_4567_4692_4704 ^ val_4706)) & 0x80000000u) != 0);
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a79eu, true);
                        goto l_0207a79e;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a7c0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a74cu, true);
                    goto l_0207a74c;
                // Record path for selectors below -1, 0 to 19, or 24 and up. The record is
                // 0x21a1b8c + R4 * 0x256 (598 bytes each); its halfword at +32 becomes the count
                // in R3, and R12 keeps the record pointer. Example: R4 = 2 gives 0x21a2038.
                l_0207a7c2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a7c0u, 7, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d0u);
                    ctx.R0 = 0x256u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d4u);
                    ctx.R1 = 0x21a1b8cu;
                    uint val_4745 = (ctx.R4 * ctx.R0);
                    ctx.R0 = val_4745;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    ctx.R3 = Loads.Halfword(ctx.R0 + 32);
                    ctx.R12 = ctx.R0;
                    ctx.R0 = (uint)(0x0);
                // Fills all 18 entries from the record's 20-byte sub-records starting at +0xc8.
                // Word 0 = the sub-record's first halfword, word 1 = i, word 2 = 1. Entries at or
                // past the count get word 0 = 0xFFFFFFFF. Example: count 5 keeps entries 0 to 4
                // and marks 5 to 17.
                l_0207a7d0:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a7c0u, 8, true) + CPUTiming.FetchCycles(0x207a7e0u, 9, true);
                    Recomp.NoteBlock(ctx, 0x207a7d0u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a7d0u);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R1 = 0x21a4a08u;
                    // R6 is the entry address and R7 = i * 16 is used for the indexed store. R2 =
                    // i * 20 is the sub-record offset from R12 + 0xc8.
                    ctx.R7 = (ctx.R0 << 4);
                    ctx.R6 = (ctx.R1 + ctx.R7);
                    ctx.R1 = 0x14;
                    ctx.R2 = ctx.R0;
                    uint val_4783 = (ctx.R1 * ctx.R2);
                    ctx.R2 = val_4783;
                    ctx.R1 = ctx.R12;
                    ctx.R1 = ctx.R1 + ctx.R2;
                    ctx.R1 = ctx.R1 + 0xc8;
                    ctx.R2 = Loads.Halfword(ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R1 = 0x21a4a08u;
                    Memory.Write32(ctx.R1 + ctx.R7, ctx.R2);
                    Memory.Write32(ctx.R6 + 4, ctx.R0);
                    // Word 2 is fixed at 1, and R1 is left holding 1 so that 1 - 2 can form the
                    // marker below.
                    ctx.R1 = 0x1;
                    Memory.Write32(ctx.R6 + 8, ctx.R1);
                    uint r0_4812_4832_4844 = ctx.R0;
                    uint r3_4815_4835_4847 = ctx.R3;
                    uint val_4846 = (r0_4812_4832_4844 - r3_4815_4835_4847);
                    ctx.N = ((int)val_4846 < 0);
                    ctx.V = ((((r0_4812_4832_4844 ^ r3_4815_4835_4847) & (r0_4812_4832_4844 ^ val_4846)) & 0x80000000u) != 0);
                    // A signed i < count keeps the value just written. Otherwise R1 - 2 =
                    // 0xFFFFFFFF overwrites word 0, and the slot loop later treats that like any
                    // other value below 1.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a7f6u, true);
                        goto l_0207a7f6;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a7e0u, 2, true);
                    ctx.R1 = ctx.R1 - 0x2;
                    Memory.Write32((ctx.R6), ctx.R1);
                l_0207a7f6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a7e0u, 3, true);
                    ctx.R0 = ctx.R0 + 0x1;
                    uint r0_4897_4899_4917 = ctx.R0;
                    uint const_4921 = 18;
                    uint val_4920 = (r0_4897_4899_4917 - const_4921);
                    ctx.N = ((int)val_4920 < 0);
                    ctx.V = ((((r0_4897_4899_4917 ^ const_4921) & (r0_4897_4899_4917 ^ val_4920)) & 0x80000000u) != 0);
                    // After the 18th entry, execution falls into l_0207a7fc with R3 still holding
                    // the record's count.
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a7d0u, true);
                        goto l_0207a7d0;
                    }
                // Continuation shared by every path: it calls FUN_020185E8 with R0 = count - 1 and
                // R1 = 9. Example: count 189 passes 188, and count 0 passes 0xFFFFFFFF.
                l_0207a7fc:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a7e0u, 2, true) + CPUTiming.FetchCycles(0x207a800u, 2, true);
                    uint r3_4933_4934_4949 = ctx.R3;
                    uint const_4950 = 1;
                    uint val_4951 = (r3_4933_4934_4949 - const_4950);
                    // Only C and V come from the subtraction; N and Z are then taken from moving 9
                    // into R1.
                    ctx.C = (r3_4933_4934_4949 >= const_4950);
                    ctx.V = ((((r3_4933_4934_4949 ^ const_4950) & (r3_4933_4934_4949 ^ val_4951)) & 0x80000000u) != 0);
                    ctx.R0 = val_4951;
                    ctx.R1 = 9;
                    ctx.N = ((int)ctx.R1 < 0);
                    ctx.Z = (ctx.R1 == 0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20185e8u, false);
                    ctx.R14 = 0x207a805;
                    Recomp.PushActiveCall(0x207a804u);
                    Funcs.FUN_020185E8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a804u)) return;
                l_0207a804:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a800u, 6, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d8u);
                    // The FUN_020185E8 result is stored at 0x21a47f0 + 112 = 0x21a4860, and both
                    // selector paths read it back later. R6 keeps 0x21a47f0 into l_0207a82a.
                    ctx.R6 = 0x21a47f0u;
                    Memory.Write32(ctx.R6 + 112, ctx.R0);
                    // Same range test as before: only R4 = 20 to 23 reach the jump table. All
                    // others go to l_0207a854, including -1, whose R4 - 20 wraps to 0xFFFFFFEB.
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 - 0x14;
                    uint r0_4952_4955_4957 = ctx.R0;
                    uint const_4958 = 0x3;
                    uint val_4959 = (r0_4952_4955_4957 - const_4958);
                    ctx.Z = (val_4959 == 0);
                    ctx.C = (r0_4952_4955_4957 >= const_4958);
                    ctx.V = ((((r0_4952_4955_4957 ^ const_4958) & (r0_4952_4955_4957 ^ val_4959)) & 0x80000000u) != 0);
                    if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a854u, true);
                        goto l_0207a854;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a800u, 6, true);
                    uint r0_4962_4964_4993 = ctx.R0;
                    uint r0_4963_4965_4978 = ctx.R0;
                    uint r0_4966_4985_4995 = r0_4962_4964_4993 + r0_4963_4965_4978;
                    ctx.V = ((((r0_4962_4964_4993 ^ r0_4966_4985_4995) & (r0_4963_4965_4978 ^ r0_4966_4985_4995)) & 0x80000000u) != 0);
                    ctx.R0 = r0_4966_4985_4995;
                    // The offset comes from a halfword at 0x207a81c + 2 * (R4 - 20) and is added
                    // to 0x207a81e. l_0207a824 is the only accepted target, so any other decoded
                    // offset throws.
                    ctx.R0 = ctx.R0 + 0x207a816;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                    ctx.R0 = ctx.R0 << 16;
                    uint r0_1003_1027 = (uint)((int)ctx.R0 >> 16);
                    ctx.C = ((ctx.R0 & 0x8000) != 0);
                    ctx.R0 = r0_1003_1027;
                    uint jump_target_1025 = (0x207a81eu + ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(jump_target_1025, true);
                    switch (((jump_target_1025 & 4294967294u)))
                    {
                        case 0x207a824:
                            goto l_0207a824;
                    }
                    throw Recomp.SwitchError("FUN_0207A6E0", 0x207a81au, jump_target_1025);
                // Selectors 20 to 23 call FUN_020B4BDC(1) and keep the returned pointer at
                // [sp+24]. R5 is not set on this path, and the slot loop uses [sp+24] for these
                // selectors.
                l_0207a824:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a820u, 3, true);
                    uint r0_5229 = 1;
                    ctx.N = ((int)r0_5229 < 0);
                    ctx.Z = (r0_5229 == 0);
                    ctx.R0 = r0_5229;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b4bdcu, true);
                    ctx.R14 = 0x207a82b;
                    Recomp.PushActiveCall(0x207a82au);
                    Funcs.FUN_020B4BDC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a82au)) return;
                l_0207a82a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a820u, 11, true) + CPUTiming.FetchCycles(0x207a840u, 10, true);
                    // Halfword 0 of the returned block gets the value at 0x20efa0c + 2 * (R4 -
                    // 20). Example: R4 = 21 reads 0x20efa0e.
                    Memory.Write32(ctx.R13 + 24, ctx.R0);
                    ctx.R0 = ctx.R4;
                    ctx.R0 = ctx.R0 - 0x14;
                    ctx.R1 = ctx.R0 << 1;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9dcu);
                    ctx.R0 = 0x20efa0c;
                    ctx.R1 = Loads.Halfword(ctx.R0 + ctx.R1);
                    // The pointer at [sp+24] is reloaded before each store because R0 is reused
                    // for the computed values.
                    ctx.R0 = Loads.Word(ctx.R13 + 24);
                    Memory.Write16((ctx.R0), (ushort)ctx.R1);
                    ctx.R0 = Loads.Word(ctx.R13);
                    // +56 gets ([sp] + 1) & 0xFF; shifting left 24 and then logically right 24
                    // keeps only the low byte. Example: group 255 stores 0.
                    ctx.R0 = ctx.R0 + 0x1;
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R1 = ctx.R0 >> 24;
                    ctx.R0 = Loads.Word(ctx.R13 + 24);
                    Memory.Write16((ctx.R0 + 56), (ushort)ctx.R1);
                    // +58 gets (value at 0x21a4860 + 1) & 0xFF, read back through R6 + 112.
                    ctx.R0 = Loads.Word(ctx.R6 + 112);
                    ctx.R0 = ctx.R0 + 0x1;
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R1 = ctx.R0 >> 24;
                    ctx.R0 = Loads.Word(ctx.R13 + 24);
                    Memory.Write16((ctx.R0 + 58), (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a8b2u, true);
                    goto l_0207a8b2;
                // All other selectors, including -1, call FUN_020B4BDC(17). The returned pointer
                // is kept in R5 for the rest of the routine, and R6 is also loaded with 17.
                l_0207a854:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a840u, 4, true);
                    ctx.R0 = 0x11;
                    uint val_5196 = 0x11;
                    ctx.N = ((int)val_5196 < 0);
                    ctx.Z = (val_5196 == 0);
                    ctx.R6 = val_5196;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b4bdcu, true);
                    ctx.R14 = 0x207a85d;
                    Recomp.PushActiveCall(0x207a85cu);
                    Funcs.FUN_020B4BDC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a85cu)) return;
                l_0207a85c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a840u, 2, true) + CPUTiming.FetchCycles(0x207a860u, 3, true);
                    // 17 - 18 = -1, so the Z test is R4 == -1, which sends that selector to
                    // l_0207a886.
                    ctx.R5 = ctx.R0;
                    ctx.R0 = 0x11;
                    ctx.R0 = ctx.R0 - 0x12;
                    uint cpsr_val_5210 = ctx.R4;
                    uint b_val_5211 = ctx.R0;
                    uint val_5213 = cpsr_val_5210 - b_val_5211;
                    ctx.Z = (val_5213 == 0);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a886u, true);
                        goto l_0207a886;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a860u, 3, true);
                    // Adding 0 only copies R4 into R0 and sets flags from it; FUN_0207A6C8
                    // receives the selector.
                    uint r4_5214 = ctx.R4;
                    uint const_0_5215 = 0;
                    uint val_5216 = (r4_5214 + const_0_5215);
                    ctx.N = ((int)val_5216 < 0);
                    ctx.Z = (val_5216 == 0);
                    ctx.C = (val_5216 < r4_5214);
                    ctx.V = ((((r4_5214 ^ val_5216) & (const_0_5215 ^ val_5216)) & 0x80000000u) != 0);
                    ctx.R0 = val_5216;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a6c8u, true);
                    ctx.R14 = 0x207a86d;
                    Recomp.PushActiveCall(0x207a86cu);
                    Funcs.FUN_0207A6C8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a86cu)) return;
                l_0207a86c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a860u, 6, true);
                    // Sign-extends the low byte of FUN_0207A6C8's result before storing it as
                    // halfword 0. Example: 0xFF becomes 0xFFFF.
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R0 = (uint)((int)ctx.R0 >> 24);
                    Memory.Write16(ctx.R5, (ushort)ctx.R0);
                    uint r4_5372 = ctx.R4;
                    uint const_0_5373 = 0;
                    uint val_5374 = (r4_5372 + const_0_5373);
                    ctx.N = ((int)val_5374 < 0);
                    ctx.Z = (val_5374 == 0);
                    ctx.C = (val_5374 < r4_5372);
                    ctx.V = ((((r4_5372 ^ val_5374) & (const_0_5373 ^ val_5374)) & 0x80000000u) != 0);
                    // FUN_02079394 is then called with the selector, and its result is stored as
                    // halfword +2.
                    ctx.R0 = val_5374;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2079394u, true);
                    ctx.R14 = 0x207a879;
                    Recomp.PushActiveCall(0x207a878u);
                    Funcs.FUN_02079394(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a878u)) return;
                l_0207a878:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a860u, 4, true) + CPUTiming.FetchCycles(0x207a880u, 3, true);
                    // Sets up FUN_0203C1A0 with R0 = R5 + 4 and R1 = the selector's 598-byte
                    // record at 0x21a1b8c + R4 * 0x256.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d0u);
                    ctx.R1 = 0x256;
                    Memory.Write16(ctx.R5 + 2, (ushort)ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d4u);
                    ctx.R2 = 0x21a1b8cu;
                    uint val_5435 = (ctx.R4 * ctx.R1);
                    ctx.R1 = val_5435;
                    ctx.R0 = ctx.R5 + 0x4;
                    uint r2_5439_5454_5462 = ctx.R2;
                    uint r1_5441_5456_5464 = ctx.R1;
                    uint val_5463 = (r2_5439_5454_5462 + r1_5441_5456_5464);
                    ctx.N = ((int)val_5463 < 0);
                    ctx.Z = (val_5463 == 0);
                    ctx.C = (val_5463 < r2_5439_5454_5462);
                    ctx.V = ((((r2_5439_5454_5462 ^ val_5463) & (r1_5441_5456_5464 ^ val_5463)) & 0x80000000u) != 0);
                    ctx.R1 = val_5463;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a890u, true);
                    goto l_0207a890;
                // Selector -1 stores R6 - 18 as halfwords 0 and +2. With 17 in R6 that is
                // 0xFFFFFFFF, truncated to 0xFFFF. FUN_0203C1A0 then gets R0 = R5 + 4 and R1 =
                // 0x21074d4 in place of a record.
                l_0207a886:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a880u, 5, true);
                    ctx.R6 = ctx.R6 - 0x12;
                    Memory.Write16((ctx.R5), (ushort)ctx.R6);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9e0u);
                    ctx.R1 = 0x21074d4u;
                    Memory.Write16((ctx.R5 + 2), (ushort)ctx.R6);
                    uint r5_460c_460d_4606 = ctx.R5;
                    uint const_4610 = 4;
                    uint val_4611 = (r5_460c_460d_4606 + const_4610);
                    ctx.N = ((int)val_4611 < 0);
                    ctx.Z = (val_4611 == 0);
                    ctx.C = (val_4611 < r5_460c_460d_4606);
                    ctx.V = ((((r5_460c_460d_4606 ^ val_4611) & (const_4610 ^ val_4611)) & 0x80000000u) != 0);
                    ctx.R0 = val_4611;
                // Both selector paths meet here with R0 = R5 + 4 and R1 already set for
                // FUN_0203C1A0.
                l_0207a890:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a880u, 2, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203c1a0u, true);
                    ctx.R14 = 0x207a895;
                    Recomp.PushActiveCall(0x207a894u);
                    Funcs.FUN_0203C1A0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a894u)) return;
                // +0x60 and +0x62 of R5's block get ([sp] + 1) & 0xFF and (value at 0x21a4860 + 1)
                // & 0xFF. These match +56 and +58 on the 20-to-23 path.
                l_0207a894:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a880u, 6, true) + CPUTiming.FetchCycles(0x207a8a0u, 9, true);
                    ctx.R0 = Loads.Word(ctx.R13);
                    ctx.R0 = ctx.R0 + 0x1;
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R1 = ctx.R0 >> 24;
                    ctx.R0 = ctx.R5;
                    // +0x60 is 96, just past the fourth run of nine halfwords, +78 to +95, that
                    // the slot loop fills.
                    ctx.R0 = ctx.R0 + 0x60;
                    Memory.Write16((ctx.R0), (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d8u);
                    ctx.R0 = 0x21a47f0u;
                    ctx.R0 = Loads.Word(ctx.R0 + 112);
                    ctx.R0 = ctx.R0 + 0x1;
                    ctx.R0 = ctx.R0 << 24;
                    ctx.R1 = ctx.R0 >> 24;
                    ctx.R0 = ctx.R5;
                    ctx.R0 = ctx.R0 + 0x62;
                    Memory.Write16((ctx.R0), (ushort)ctx.R1);
                // Slot loop setup: R6 = 0 is the slot index, and [sp+16] = the selector's record
                // pointer. [sp+32] = 0x256 + 0x39 = 0x28F (655), the value used later for negative
                // entries.
                l_0207a8b2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a8a0u, 7, true) + CPUTiming.FetchCycles(0x207a8c0u, 11, true);
                    ctx.R0 = Loads.Word(ctx.R13);
                    ctx.R6 = (uint)(0x0);
                    // group * 8 + group = group * 9, stored at [sp+20] as the first entry index:
                    // nine entries per group. Example: group 2 starts at entry 18.
                    ctx.R1 = ctx.R0 << 3;
                    ctx.R0 = ctx.R0 + ctx.R1;
                    Memory.Write32(ctx.R13 + 20, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d0u);
                    ctx.R0 = 0x256u;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9d4u);
                    ctx.R1 = 0x21a1b8cu;
                    Memory.Write32(ctx.R13 + 32, ctx.R0);
                    uint val_5660 = (ctx.R4 * ctx.R0);
                    ctx.R0 = val_5660;
                    ctx.R0 = ctx.R1 + ctx.R0;
                    Memory.Write32(ctx.R13 + 16, ctx.R0);
                    ctx.R0 = ctx.R4;
                    // [sp+28] is written with R4 and then overwritten with R4 - 20; only the
                    // second value is read.
                    Memory.Write32(ctx.R13 + 28, ctx.R0);
                    ctx.R0 = ctx.R0 - 0x14;
                    Memory.Write32(ctx.R13 + 28, ctx.R0);
                    ctx.R0 = Loads.Word(ctx.R13 + 32);
                    ctx.R0 = ctx.R0 + 0x39;
                    Memory.Write32(ctx.R13 + 32, ctx.R0);
                // Runs once per slot, R6 = 0 to 8. Entry index n = first + R6 goes to [sp+4], and
                // the entry address 0x21a4a08 + n * 16 goes to [sp+12]. Example: group 1, slot 4
                // gives n = 13 at 0x21a4ad8.
                l_0207a8d6:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a8c0u, 5, true) + CPUTiming.FetchCycles(0x207a8e0u, 8, true);
                    Recomp.NoteBlock(ctx, 0x207a8d6u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a8d6u);
                    ctx.R0 = Loads.Word(ctx.R13 + 20);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R1 = 0x21a4a08u;
                    ctx.R0 = ctx.R6 + ctx.R0;
                    Memory.Write32(ctx.R13 + 4, ctx.R0);
                    ctx.R0 = ctx.R0 << 4;
                    ctx.R1 = ctx.R1 + ctx.R0;
                    Memory.Write32(ctx.R13 + 12, ctx.R1);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x207a9b8u);
                    ctx.R1 = 0x21a4a08u;
                    // R7 = word 0 of entry n. It holds a fill value, 0 left by the clearing loop
                    // if no fill reached it, or 0xFFFFFFFF from the record path. The selector is
                    // then tested against -1 again on each pass.
                    ctx.R7 = Loads.Word((ctx.R1 + ctx.R0));
                    ctx.R0 = (uint)(0x0);
                    ctx.R0 = ~(ctx.R0);
                    uint cpsr_val_2347 = ctx.R4;
                    uint b_val_2348 = ctx.R0;
                    uint val_2350 = cpsr_val_2347 - b_val_2348;
                    ctx.N = ((int)val_2350 < 0);
                    ctx.Z = (val_2350 == 0);
                    ctx.V = ((((cpsr_val_2347 ^ b_val_2348) & (cpsr_val_2347 ^ val_2350)) & 0x80000000u) != 0);
                    if (!ctx.Z && ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a8f4u, true);
                        goto l_0207a8f4;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a8e0u, 1, true);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a90eu, true);
                        goto l_0207a90e;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a8e0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a94au, true);
                    goto l_0207a94a;
                // Reads R4 - 20 from [sp+28] because R0 was reused. Selectors 0 to 19 and 24 up go
                // to l_0207a94a.
                l_0207a8f4:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a8e0u, 3, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 28);
                    uint r0_2355_2365_2386 = ctx.R0;
                    uint const_2389 = 0x3;
                    uint val_2388 = (r0_2355_2365_2386 - const_2389);
                    ctx.Z = (val_2388 == 0);
                    ctx.C = (r0_2355_2365_2386 >= const_2389);
                    if (ctx.C && !ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a94au, true);
                        goto l_0207a94a;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a8e0u, 3, true) + CPUTiming.FetchCycles(0x207a900u, 3, true);
                    // The offset halfword is at 0x207a906 + 2 * (R4 - 20) and is added to
                    // 0x207a908. l_0207a91a is the only accepted target.
                    ctx.R0 = ctx.R0 + ctx.R0;
                    ctx.R0 = ctx.R0 + 0x207a900;
                    ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                    ctx.R0 = ctx.R0 << 16;
                    ctx.R0 = (uint)((int)ctx.R0 >> 16);
                    uint jump_target_2389 = (0x207a908u + ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(jump_target_2389, true);
                    switch (((jump_target_2389 & 4294967294u)))
                    {
                        case 0x207a91a:
                            goto l_0207a91a;
                    }
                    throw Recomp.SwitchError("FUN_0207A6E0", 0x207a904u, jump_target_2389);
                // Selector -1 clears this slot's halfwords at +24 and +42 of R5's block, then
                // l_0207a9a2 clears +60 and +78. Each is a run of nine halfwords, so slot 8 at +24
                // lands at +40, just below +42.
                l_0207a90e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a900u, 6, true);
                    ctx.R0 = ctx.R6 << 1;
                    ctx.R0 = ctx.R5 + ctx.R0;
                    ctx.R1 = (uint)(0x0);
                    Memory.Write16((ctx.R0 + 24), (ushort)ctx.R1);
                    Memory.Write16((ctx.R0 + 42), (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a9a2u, true);
                    goto l_0207a9a2;
                // Selectors 20 to 23 write into the block at [sp+24], in three runs of nine
                // halfwords at +2, +20 and +38. A zero R7 goes to l_0207a93c, which stores zeros
                // instead.
                l_0207a91a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a900u, 2, true);
                    uint cpsr_val_2496 = ctx.R7;
                    ctx.Z = (cpsr_val_2496 == 0);
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a93cu, true);
                        goto l_0207a93c;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a900u, 1, true) + CPUTiming.FetchCycles(0x207a920u, 3, true);
                    // Calls FUN_0203C8C0 with R0 = the stack area at sp + 0x34 and R1 = R7; adding
                    // 0 only copies R7 and sets the flags.
                    ctx.R0 = ctx.R13 + 0x34;
                    uint r7_2555 = ctx.R7;
                    uint const_0_2556 = 0;
                    uint val_2557 = (r7_2555 + const_0_2556);
                    ctx.N = ((int)val_2557 < 0);
                    ctx.Z = (val_2557 == 0);
                    ctx.C = (val_2557 < r7_2555);
                    ctx.V = ((((r7_2555 ^ val_2557) & (const_0_2556 ^ val_2557)) & 0x80000000u) != 0);
                    ctx.R1 = val_2557;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203c8c0u, true);
                    ctx.R14 = 0x207a927;
                    Recomp.PushActiveCall(0x207a926u);
                    Funcs.FUN_0203C8C0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a926u)) return;
                // The slot address here is [sp+24] + R6 * 2, not R5. +2 gets byte 2 of the sp +
                // 0x34 area, read as sp + 0x24 + 0x12, and +20 gets R7.
                l_0207a926:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a920u, 9, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 24);
                    ctx.R1 = ctx.R6 << 1;
                    ctx.R0 = ctx.R0 + ctx.R1;
                    ctx.R1 = ctx.R13 + 0x24;
                    ctx.R1 = Memory.Read8((ctx.R1 + 0x12));
                    Memory.Write16((ctx.R0 + 2), (ushort)ctx.R1);
                    ctx.R1 = Loads.Word(ctx.R13 + 12);
                    Memory.Write16((ctx.R0 + 20), (ushort)ctx.R7);
                    // Entry word 2 is read through the address saved at [sp+12] and becomes the
                    // +38 value.
                    ctx.R1 = Loads.Word((ctx.R1) + 8);
                l_0207a938:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a920u, 2, true);
                    Recomp.NoteBlock(ctx, 0x207a938u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x207a938u);
                    Memory.Write16((ctx.R0 + 38), (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a9a8u, true);
                    goto l_0207a9a8;
                l_0207a93c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a920u, 2, true) + CPUTiming.FetchCycles(0x207a940u, 5, true);
                    ctx.R0 = Loads.Word(ctx.R13 + 24);
                    ctx.R1 = ctx.R6 << 1;
                    ctx.R0 = ctx.R0 + ctx.R1;
                    ctx.R1 = (uint)(0x0);
                    Memory.Write16((ctx.R0 + 2), (ushort)ctx.R1);
                    Memory.Write16((ctx.R0 + 20), (ushort)ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a938u, true);
                    goto l_0207a938;
                l_0207a94a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a940u, 2, true);
                    uint r7_2897_2899_2915 = ctx.R7;
                    uint const_1_2900 = 1;
                    uint val_2901 = (r7_2897_2899_2915 - const_1_2900);
                    ctx.N = ((int)val_2901 < 0);
                    ctx.V = ((((r7_2897_2899_2915 ^ const_1_2900) & (r7_2897_2899_2915 ^ val_2901)) & 0x80000000u) != 0);
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a98eu, true);
                        goto l_0207a98e;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a940u, 4, true);
                    ctx.R0 = ctx.R13 + 0x24;
                    uint r7_2917 = ctx.R7;
                    uint const_0_2918 = 0;
                    uint val_2919 = (r7_2917 + const_0_2918);
                    ctx.N = ((int)val_2919 < 0);
                    ctx.Z = (val_2919 == 0);
                    ctx.C = (val_2919 < r7_2917);
                    ctx.V = ((((r7_2917 ^ val_2919) & (const_0_2918 ^ val_2919)) & 0x80000000u) != 0);
                    ctx.R1 = val_2919;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x203c8c0u, true);
                    ctx.R14 = 0x207a957;
                    Recomp.PushActiveCall(0x207a956u);
                    Funcs.FUN_0203C8C0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a956u)) return;
                l_0207a956:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a940u, 5, true) + CPUTiming.FetchCycles(0x207a960u, 16, true) + CPUTiming.FetchCycles(0x207a980u, 2, true);
                    ctx.R0 = ctx.R6 << 1;
                    ctx.R0 = ctx.R5 + ctx.R0;
                    Memory.Write32(ctx.R13 + 8, ctx.R0);
                    ctx.R0 = ctx.R13 + 0x24;
                    ctx.R1 = Memory.Read8(ctx.R0 + 2);
                    ctx.R0 = Loads.Word(ctx.R13 + 8);
                    Memory.Write16((ctx.R0 + 24), (ushort)ctx.R1);
                    Memory.Write16((ctx.R0 + 42), (ushort)ctx.R7);
                    ctx.R1 = Loads.Word(ctx.R13 + 4);
                    ctx.R0 = 0x14;
                    // n * 20 selects the same 20-byte sub-record the record-path fill reads at
                    // +0xc8. +60 gets its halfword at +0x12, that is record + 0xda + n * 20.
                    // Example: n = 3 reads record + 0x116.
                    uint val_3060 = (ctx.R1 * ctx.R0);
                    ctx.R0 = val_3060;
                    ctx.R1 = Loads.Word(ctx.R13 + 16);
                    ctx.R1 = ctx.R1 + ctx.R0;
                    ctx.R1 = ctx.R1 + 0xda;
                    ctx.R2 = Loads.Halfword(ctx.R1);
                    ctx.R1 = Loads.Word(ctx.R13 + 8);
                    Memory.Write16((ctx.R1 + 60), (ushort)ctx.R2);
                    ctx.R1 = Loads.Word(ctx.R13 + 16);
                    ctx.R0 = ctx.R1 + ctx.R0;
                    // Forms the byte address record + 0xce + n * 20; that byte is passed to
                    // FUN_02079F90 as R0.
                    uint r0_3066_3070_3086 = ctx.R0;
                    uint const_3089 = 0xce;
                    uint val_3088 = (r0_3066_3070_3086 + const_3089);
                    ctx.N = ((int)val_3088 < 0);
                    ctx.Z = (val_3088 == 0);
                    ctx.C = (val_3088 < r0_3066_3070_3086);
                    ctx.V = ((((r0_3066_3070_3086 ^ val_3088) & (const_3089 ^ val_3088)) & 0x80000000u) != 0);
                    ctx.R0 = val_3088;
                    ctx.R0 = Memory.Read8((ctx.R0));
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x2079f90u, true);
                    ctx.R14 = 0x207a985;
                    Recomp.PushActiveCall(0x207a984u);
                    Funcs.FUN_02079F90(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a984u)) return;
                l_0207a984:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a980u, 5, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 8);
                    ctx.R1 = ctx.R1 + 0x4e;
                    Memory.Write32(ctx.R13 + 8, ctx.R1);
                    Memory.Write16((ctx.R1), (ushort)ctx.R0);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a9a8u, true);
                    goto l_0207a9a8;
                l_0207a98e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a980u, 6, true);
                    ctx.R0 = ctx.R6 << 1;
                    ctx.R0 = ctx.R5 + ctx.R0;
                    ctx.R1 = (uint)(0x0);
                    Memory.Write16((ctx.R0 + 24), (ushort)ctx.R1);
                    uint cpsr_val_3125 = ctx.R7;
                    ctx.Z = (cpsr_val_3125 == 0);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a99cu, true);
                        goto l_0207a99c;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a980u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x207a99eu, true);
                    goto l_0207a99e;
                l_0207a99c:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a980u, 1, true);
                    ctx.R1 = Loads.Word(ctx.R13 + 32);
                l_0207a99e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a980u, 1, true) + CPUTiming.FetchCycles(0x207a9a0u, 1, true);
                    Memory.Write16((ctx.R0 + 42), (ushort)ctx.R1);
                    ctx.R1 = (uint)(0x0);
                l_0207a9a2:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a9a0u, 3, true);
                    Memory.Write16((ctx.R0 + 60), (ushort)ctx.R1);
                    ctx.R0 = ctx.R0 + 0x4e;
                    Memory.Write16((ctx.R0), (ushort)ctx.R1);
                l_0207a9a8:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a9a0u, 3, true);
                    ctx.R6 = ctx.R6 + 0x1;
                    uint r6_3173_3212_3214 = ctx.R6;
                    uint const_3217 = 0x9;
                    uint val_3216 = (r6_3173_3212_3214 - const_3217);
                    ctx.N = ((int)val_3216 < 0);
                    ctx.C = (r6_3173_3212_3214 >= const_3217);
                    ctx.V = ((((r6_3173_3212_3214 ^ const_3217) & (r6_3173_3212_3214 ^ val_3216)) & 0x80000000u) != 0);
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x207a8d6u, true);
                        goto l_0207a8d6;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x207a9a0u, 3, true);
                    // After all nine slots, FUN_020B4C30 is called with R0 = 1.
                    uint val_5574 = 1;
                    ctx.N = ((int)val_5574 < 0);
                    ctx.Z = (val_5574 == 0);
                    ctx.R0 = val_5574;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20b4c30u, true);
                    ctx.R14 = 0x207a9b5;
                    Recomp.PushActiveCall(0x207a9b4u);
                    Funcs.FUN_020B4C30(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x207a9b4u)) return;
                l_0207a9b4:
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x207a9a0u, 2, true);
                    ctx.R13 = ctx.R13 + 0x44;
                    uint r13_ol_5598 = ctx.R13;
                    uint r13_alred_5599 = r13_ol_5598;
                    ctx.R4 = Memory.Read32(r13_alred_5599);
                    ctx.R5 = Memory.Read32(r13_alred_5599 + 4);
                    ctx.R6 = Memory.Read32(r13_alred_5599 + 8);
                    ctx.R7 = Memory.Read32(r13_alred_5599 + 12);
                    // The return address goes into a local; ctx.R14 is not reloaded from the stack
                    // here.
                    uint r14_v_5596 = Memory.Read32(r13_alred_5599 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_alred_5599, 5, false);
                    ctx.R13 = (r13_ol_5598 + 0x14);
                    // The jump cost uses bit 0 of the popped address as its flag.
                    Scheduler.Cycles += CPUTiming.JumpCycles(r14_v_5596, ((r14_v_5596 & 1u)!=0));
                    // A popped address equal to the entry R14 is an ordinary return. Any other
                    // address goes through this dispatch: a label of this routine continues here,
                    // any other address inside this routine's range throws a jump error, and
                    // addresses outside that range hand off through IndirectJump and TailJump.
                    if ((r14_v_5596 & 4294967294u) != r14_as)
                    {
                        switch (((r14_v_5596 & 4294967294u)))
                        {
                            case 0x207a6f0:
                                goto after_0;
                            case 0x207a706:
                                goto l_0207a706;
                            case 0x207a722:
                                goto l_0207a722;
                            case 0x207a72a:
                                goto l_0207a72a;
                            case 0x207a74c:
                                goto l_0207a74c;
                            case 0x207a756:
                                goto l_0207a756;
                            case 0x207a77a:
                                goto l_0207a77a;
                            case 0x207a79e:
                                goto l_0207a79e;
                            case 0x207a7c2:
                                goto l_0207a7c2;
                            case 0x207a7d0:
                                goto l_0207a7d0;
                            case 0x207a7f6:
                                goto l_0207a7f6;
                            case 0x207a7fc:
                                goto l_0207a7fc;
                            case 0x207a824:
                                goto l_0207a824;
                            case 0x207a854:
                                goto l_0207a854;
                            case 0x207a886:
                                goto l_0207a886;
                            case 0x207a890:
                                goto l_0207a890;
                            case 0x207a8b2:
                                goto l_0207a8b2;
                            case 0x207a8d6:
                                goto l_0207a8d6;
                            case 0x207a8f4:
                                goto l_0207a8f4;
                            case 0x207a90e:
                                goto l_0207a90e;
                            case 0x207a91a:
                                goto l_0207a91a;
                            case 0x207a938:
                                goto l_0207a938;
                            case 0x207a93c:
                                goto l_0207a93c;
                            case 0x207a94a:
                                goto l_0207a94a;
                            case 0x207a98e:
                                goto l_0207a98e;
                            case 0x207a99c:
                                goto l_0207a99c;
                            case 0x207a99e:
                                goto l_0207a99e;
                            case 0x207a9a2:
                                goto l_0207a9a2;
                            case 0x207a9a8:
                                goto l_0207a9a8;
                        }
                        // Unsigned range test for 0x207a6e2 to 0x207a9e3. Example: 0x207a9e4 -
                        // 0x207a6e2 = 0x302, which is not below 0x302, so it counts as outside.
                        // The entry 0x207a6e0 wraps to a large value and also counts as outside.
                        if (((r14_v_5596 & 4294967294u) - 0x207a6e2u) < 0x302u)
                        {
                            throw Recomp.JumpError("FUN_0207A6E0", 0x207a9b6u, r14_v_5596);
                        }
                        // R14 is read before IndirectJump runs, so TailJump gets the value as it
                        // was at this point, together with the entry return address.
                        uint r14_tail_5600 = ctx.R14;
                        Recomp.IndirectJump(ctx, r14_v_5596);
                        Recomp.TailJump(ctx, r14_tail_5600, r14_as);
                    }
                    // Clears CPSR bit 5 (mask ~0x20) and sets it from the return address bit 0, so
                    // an odd return address resumes in Thumb state.
                    ctx.WriteCPSR((((ctx.CPSR & 4294967263u) | ((r14_v_5596 & 1u) << 5))), 0xff);
                }
            }
        }
    }
}
