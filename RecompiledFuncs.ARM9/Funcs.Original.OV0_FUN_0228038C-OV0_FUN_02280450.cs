/*
 * Runs a group of ARM9 Thumb routines as C# over a shared RecompContext, whose registers and N/Z
 * flags stand for the CPU state, with Memory, Loads and Scheduler.Cycles carrying memory access
 * and cycle accounting. Three methods save R3-R5 and R14, load a fixed word address into R5 and a
 * mask into R4, then loop: they call FUN_02024EC0 and merge its R0 into the word at R5 until the
 * stored word shares a set bit with R4. The short methods load a constant into R3 and branch to
 * it, and several of those constants lead back into this group. Every method calls NoteEntry,
 * charges cycles and polls for events, and checks where control goes before it returns.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Each pass makes three calls to FUN_02024EC0 and rewrites the word at R5 after each one.
        /// The first store is R0 AND word, the second R0 AND R4 AND word, and the third (R0 AND R4)
        /// OR word. Only the third store is tested.
        /// </summary>
        public static void OV0_FUN_0228038C(RecompContext ctx) {
            // 36176780 is 0x0228038C, the address in the method name; the NoteBlock,
            // TakePendingResume and TryResumeAt arguments are addresses of the same kind.
            NoteEntry(36176780);
            // Holds the caller's return address with bit 0 cleared; the pop at the end compares
            // against it to tell a plain return from a jump elsewhere.
            uint lr = ctx.R14 & ~1u;
            // On a pending resume, control enters at the matching label, either the loop head or
            // the point right after one of the calls. The push and the R4/R5 loads are skipped, so
            // the stack frame and those registers must already hold what the first run set.
            if (HasPendingResume) {
                // 36176786 is the loop head. The other three are the return points of the calls:
                // the values stored in R14 before each call with bit 0 cleared, such as 36176791
                // becoming 36176790.
                if (TakePendingResume(36176786)) goto L_02280392;
                if (TakePendingResume(36176790)) goto L_02280396;
                if (TakePendingResume(36176800)) goto L_022803A0;
                if (TakePendingResume(36176812)) goto L_022803AC;
            }
            // The fetch cost is added before the event check, so HandleEvents sees it in
            // Scheduler.Cycles.
            Scheduler.Cycles += CPUTiming.FetchCycles(36176768, 3, true);
            NoteBlock(ctx, 36176780);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176780);
            {
                // push {r3,r4,r5,r14}
                uint addr = ctx.R13 - 16;
                // The lowest register goes to the lowest address and R14 to R13-4; the pop reads
                // them back in the same order.
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                // R13 is lowered only after the writes, which is why addr was computed from the
                // old value minus 16 bytes for four words.
                ctx.R13 -= 16;
            }
            // ldr r5, [>36176828]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176828);
            // The literal values are written in as constants, and ReadWordCycles charges only the
            // cost of the pool read at 36176828. R5 is the address of the word that the loop
            // rewrites, and R4 is the mask.
            ctx.R5 = 34768592;
            // ldr r4, [>36176832]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176832);
            ctx.R4 = 546309540;
        // Loop head. Control reaches it from the tst branch, from a resume, and from a popped
        // return value equal to 36176786.
        L_02280392:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176768, 2, true);
            // NoteBlock marks the loop head as its own block, apart from the entry.
            NoteBlock(ctx, 36176786);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176786);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            // 36176791 is the return point 36176790 with bit 0 set, which marks a Thumb return.
            ctx.R14 = 36176791;
            // The same return point 36176790 brackets the call and is then passed to TryResumeAt.
            PushActiveCall(36176790);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            // If an unwind is in progress and TryResumeAt refuses 36176790, the method returns at
            // once. The rest of the loop and the register restore are skipped.
            if (IsUnwinding && !TryResumeAt(36176790)) return;
        L_02280396:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176768, 5, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // and r0, r1
            {
                // The stored result is a subset of the word just read, so this step can only clear
                // bits. Example: R0 0b1100 and word 0b1010 give 0b1000.
                uint res = ctx.R0 & ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            ctx.R14 = 36176801;
            PushActiveCall(36176800);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176800)) return;
        L_022803A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176800, 6, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // and r0, r4
            ctx.R0 &= ctx.R4;
            // and r0, r1
            {
                // R0 was first masked with R4, so the stored word keeps only bits that are set in
                // R0, R4 and the word alike.
                uint res = ctx.R0 & ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            // 36176813 is return point 36176812 with bit 0 set.
            ctx.R14 = 36176813;
            PushActiveCall(36176812);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176812)) return;
        L_022803AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176800, 6, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // and r0, r4
            ctx.R0 &= ctx.R4;
            // orr r0, r1
            {
                // R0's bits that fall inside R4 are added to the word. The word itself is not
                // masked, so bits outside R4 that are already in it stay.
                uint res = ctx.R0 | ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // tst r0, r4
            {
                // Sets N and Z from R0 AND R4 without changing R0. These flags replace the ones
                // from the OR above, and only Z is used by the branch.
                uint res = ctx.R0 & ctx.R4;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
            }
            // Z means the stored word has no bit of R4, so the loop starts again. Example: with R4
            // 0b0110, stored 0b1001 gives 0 and the loop repeats, while stored 0b0100 exits.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176786, true);
                goto L_02280392;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36176800, 1, true);
            {
                // pop {r3,r4,r5,r14}
                uint done = ctx.R13;
                uint addr = done;
                ctx.R3 = Memory.Read32(addr + 0);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                // The saved R14 becomes the return target, and its bit 0 picks the instruction
                // state written to CPSR below.
                uint val = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = done + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(val, (val & 1u) != 0);
                // A value equal to the entry lr is an ordinary return and goes straight to the
                // CPSR write.
                if ((val & ~1u) != lr) {
                    // A popped value that points at the loop head restarts the loop inside this
                    // method instead of leaving it.
                    if ((val & ~1u) == 36176786) goto L_02280392;
                    // The unsigned subtraction covers 36176782 to 36176835 with one compare.
                    // Example: 36176800 gives 18, which is below 54, so JumpError is thrown.
                    // 36176700 wraps to a huge number and goes on to IndirectJump.
                    if ((val & ~1u) - 36176782 < (36176836u - 36176782)) throw JumpError("OV0_FUN_0228038C", 36176824u, val);
                    // Keeps R14 as it was before IndirectJump runs; it is passed with lr to
                    // TailJump.
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, val);
                    TailJump(ctx, savedLr, lr);
                }
                // Bit 5 of CPSR is the Thumb state flag, and it is taken from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((val & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Jumps to 36176845. With bit 0 cleared that is 36176844, the entry of OV0_FUN_022803CC,
        /// and the set bit 0 selects Thumb. No stack or register other than R3 is touched.
        /// </summary>
        public static void OV0_FUN_022803C4(RecompContext ctx) {
            NoteEntry(36176836);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36176832, 2, true);
            NoteBlock(ctx, 36176836);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176836);
            // ldr r3, [pc, #0x0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176840);
            // This is the literal in the word right after the bx; only its read cost is charged.
            ctx.R3 = 36176845;
            {
                // bx r3
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                // A target equal to the caller's return address counts as a return, so no jump
                // call is made.
                if ((target & ~1u) != lr) {
                    // Guards 36176838 to 36176843 only. 36176844 - 36176838 = 6, which is not
                    // below 6, so the jump goes through IndirectJump.
                    if ((target & ~1u) - 36176838 < (36176844u - 36176838)) throw JumpError("OV0_FUN_022803C4", 36176838u, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, lr);
                }
                // Here the Thumb bit comes from R14 and not from the branch target, unlike the pop
                // paths.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Same three-call loop as OV0_FUN_0228038C, with its own word address in R5 and mask in
        /// R4. Its labels, resume addresses and JumpError range are moved to this method's
        /// addresses.
        /// </summary>
        public static void OV0_FUN_022803CC(RecompContext ctx) {
            NoteEntry(36176844);
            uint lr = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(36176850)) goto L_022803D2;
                if (TakePendingResume(36176854)) goto L_022803D6;
                if (TakePendingResume(36176864)) goto L_022803E0;
                if (TakePendingResume(36176876)) goto L_022803EC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36176832, 3, true);
            NoteBlock(ctx, 36176844);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176844);
            {
                // push {r3,r4,r5,r14}
                uint addr = ctx.R13 - 16;
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 -= 16;
            }
            // ldr r5, [>36176892]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176892);
            // A different word address and mask from OV0_FUN_0228038C; the loop body matches
            // otherwise.
            ctx.R5 = 34740284;
            // ldr r4, [>36176896]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176896);
            ctx.R4 = 304218372;
        L_022803D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176832, 2, true);
            NoteBlock(ctx, 36176850);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176850);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            // 36176855 is return point 36176854 with bit 0 set, the value TryResumeAt checks after
            // the call.
            ctx.R14 = 36176855;
            PushActiveCall(36176854);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176854)) return;
        L_022803D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176832, 5, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // and r0, r1
            {
                uint res = ctx.R0 & ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            ctx.R14 = 36176865;
            PushActiveCall(36176864);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176864)) return;
        L_022803E0:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176864, 6, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // and r0, r4
            ctx.R0 &= ctx.R4;
            // and r0, r1
            {
                uint res = ctx.R0 & ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            ctx.R14 = 36176877;
            PushActiveCall(36176876);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176876)) return;
        L_022803EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176864, 6, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // and r0, r4
            ctx.R0 &= ctx.R4;
            // orr r0, r1
            {
                uint res = ctx.R0 | ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // tst r0, r4
            {
                uint res = ctx.R0 & ctx.R4;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
            }
            // Loops while the stored word has no bit of R4, as in OV0_FUN_0228038C.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176850, true);
                goto L_022803D2;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36176864, 1, true);
            {
                // pop {r3,r4,r5,r14}
                uint done = ctx.R13;
                uint addr = done;
                ctx.R3 = Memory.Read32(addr + 0);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                uint val = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = done + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(val, (val & 1u) != 0);
                if ((val & ~1u) != lr) {
                    // 36176850 is this method's loop head, so this return value re-enters the
                    // loop.
                    if ((val & ~1u) == 36176850) goto L_022803D2;
                    // Covers 36176846 to 36176899, 54 bytes. Any value in that range other than
                    // the loop head throws, with 36176888 reported as the site.
                    if ((val & ~1u) - 36176846 < (36176900u - 36176846)) throw JumpError("OV0_FUN_022803CC", 36176888u, val);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, val);
                    TailJump(ctx, savedLr, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((val & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Jumps to 36176909, which with bit 0 cleared is 36176908, the entry of OV0_FUN_0228040C.
        /// 36176908 - 36176902 = 6 is not below 6, so no JumpError is thrown.
        /// </summary>
        public static void OV0_FUN_02280404(RecompContext ctx) {
            NoteEntry(36176900);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36176896, 2, true);
            NoteBlock(ctx, 36176900);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176900);
            // ldr r3, [pc, #0x0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176904);
            ctx.R3 = 36176909;
            {
                // bx r3
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    if ((target & ~1u) - 36176902 < (36176908u - 36176902)) throw JumpError("OV0_FUN_02280404", 36176902u, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Two calls per pass. The first ORs R0 into the word at R5. The second ANDs the word with
        /// R0 and R4 and stores the result. The loop exits once that stored word is nonzero.
        /// </summary>
        public static void OV0_FUN_0228040C(RecompContext ctx) {
            NoteEntry(36176908);
            uint lr = ctx.R14 & ~1u;
            // Only three resume points exist here: the loop head and the two call returns.
            if (HasPendingResume) {
                if (TakePendingResume(36176914)) goto L_02280412;
                if (TakePendingResume(36176918)) goto L_02280416;
                if (TakePendingResume(36176928)) goto L_02280420;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(36176896, 3, true);
            NoteBlock(ctx, 36176908);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176908);
            {
                // push {r3,r4,r5,r14}
                uint addr = ctx.R13 - 16;
                Memory.Write32(addr + 0, ctx.R3);
                Memory.Write32(addr + 4, ctx.R4);
                Memory.Write32(addr + 8, ctx.R5);
                Memory.Write32(addr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
                ctx.R13 -= 16;
            }
            // ldr r5, [>36176944]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176944);
            ctx.R5 = 34808692;
            // ldr r4, [>36176948]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176948);
            ctx.R4 = 1454552765;
        L_02280412:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176896, 2, true);
            NoteBlock(ctx, 36176914);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176914);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            ctx.R14 = 36176919;
            PushActiveCall(36176918);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176918)) return;
        L_02280416:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176896, 5, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // orr r0, r1
            {
                // The word can only gain bits at this store.
                uint res = ctx.R0 | ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0;
                ctx.R0 = res;
            }
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // bl 0x02024EC0
            Scheduler.Cycles += CPUTiming.JumpCycles(33705664, true);
            ctx.R14 = 36176929;
            PushActiveCall(36176928);
            Funcs.FUN_02024EC0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(36176928)) return;
        L_02280420:
            Scheduler.Cycles += CPUTiming.FetchCycles(36176928, 6, true);
            // ldr r1, [r5]
            ctx.R1 = Loads.Word(ctx.R5);
            // and r0, r1
            ctx.R0 &= ctx.R1;
            // and r0, r4
            ctx.R0 &= ctx.R4;
            // str r0, [r5]
            Memory.Write32(ctx.R5, ctx.R0);
            // tst r0, r4
            {
                // The two ANDs above set no flags. R0 is already masked by R4, so R0 AND R4 equals
                // R0 and Z is set exactly when the stored word is zero. Example: R4 0b0011 and R0
                // 0b0100 with word 0b0110 give 0, so the loop repeats.
                uint res = ctx.R0 & ctx.R4;
                ctx.N = (int)res < 0; ctx.Z = res == 0;
            }
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(36176914, true);
                goto L_02280412;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(36176928, 1, true);
            {
                // pop {r3,r4,r5,r14}
                uint done = ctx.R13;
                uint addr = done;
                ctx.R3 = Memory.Read32(addr + 0);
                ctx.R4 = Memory.Read32(addr + 4);
                ctx.R5 = Memory.Read32(addr + 8);
                uint val = Memory.Read32(addr + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, false);
                ctx.R13 = done + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(val, (val & 1u) != 0);
                if ((val & ~1u) != lr) {
                    if ((val & ~1u) == 36176914) goto L_02280412;
                    // Covers 36176910 to 36176951, 42 bytes, and reports 36176940 as the site.
                    if ((val & ~1u) - 36176910 < (36176952u - 36176910)) throw JumpError("OV0_FUN_0228040C", 36176940u, val);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, val);
                    TailJump(ctx, savedLr, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((val & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Jumps to 36176625, which is 36176624 once bit 0 is cleared. Subtracting 36176954 wraps
        /// it to a huge value, so it passes the range check and goes to IndirectJump.
        /// </summary>
        public static void OV0_FUN_02280438(RecompContext ctx) {
            NoteEntry(36176952);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36176928, 2, true);
            NoteBlock(ctx, 36176952);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176952);
            // ldr r3, [pc, #0x0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176956);
            ctx.R3 = 36176625;
            {
                // bx r3
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    if ((target & ~1u) - 36176954 < (36176960u - 36176954)) throw JumpError("OV0_FUN_02280438", 36176954u, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Jumps to 36176677, which is 36176676 once bit 0 is cleared. It lies below this method's
        /// guarded range and is reached through IndirectJump.
        /// </summary>
        public static void OV0_FUN_02280440(RecompContext ctx) {
            NoteEntry(36176960);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36176960, 2, true);
            NoteBlock(ctx, 36176960);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176960);
            // ldr r3, [pc, #0x0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176964);
            ctx.R3 = 36176677;
            {
                // bx r3
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    if ((target & ~1u) - 36176962 < (36176968u - 36176962)) throw JumpError("OV0_FUN_02280440", 36176962u, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Jumps to 36176781, which with bit 0 cleared is 36176780, the entry of OV0_FUN_0228038C.
        /// </summary>
        public static void OV0_FUN_02280448(RecompContext ctx) {
            NoteEntry(36176968);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36176960, 2, true);
            NoteBlock(ctx, 36176968);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176968);
            // ldr r3, [pc, #0x0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176972);
            ctx.R3 = 36176781;
            {
                // bx r3
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    if ((target & ~1u) - 36176970 < (36176976u - 36176970)) throw JumpError("OV0_FUN_02280448", 36176970u, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            return;
        }

        /// <summary>
        /// Same target as OV0_FUN_022803C4: 36176845 leads to OV0_FUN_022803CC in Thumb state.
        /// </summary>
        public static void OV0_FUN_02280450(RecompContext ctx) {
            NoteEntry(36176976);
            uint lr = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(36176960, 2, true);
            NoteBlock(ctx, 36176976);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 36176976);
            // ldr r3, [pc, #0x0]
            Scheduler.Cycles += CPUTiming.ReadWordCycles(36176980);
            ctx.R3 = 36176845;
            {
                // bx r3
                uint target = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                if ((target & ~1u) != lr) {
                    if ((target & ~1u) - 36176978 < (36176984u - 36176978)) throw JumpError("OV0_FUN_02280450", 36176978u, target);
                    uint savedLr = ctx.R14;
                    IndirectJump(ctx, target);
                    TailJump(ctx, savedLr, lr);
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | ((ctx.R14 & 1u) << 5), 0xFF);
            }
            return;
        }
    }
}
