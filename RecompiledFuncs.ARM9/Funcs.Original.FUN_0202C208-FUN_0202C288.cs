/*
 * Runs five short guest routines against a RecompContext register file, charging each block's
 * cycle cost to the Scheduler and reading and writing guest memory through Memory and Loads. The
 * routines that keep a stack frame push registers below R13 on entry, call helpers, then pop them
 * and compare the popped return address with R14 as it was on entry (bit 0 cleared). Every direct
 * helper call sits between PushActiveCall and PopActiveCall. After a call, if Recomp is unwinding
 * and TryResumeAt refuses that resume address, the routine returns at once; a later entry with
 * that resume pending jumps straight to the matching label. A return to an address inside the
 * routine's own range throws JumpError, and any other unexpected address goes through IndirectJump
 * and TailJump.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Tests the word at R0+116. If it is zero, both calls are skipped and only the frame is
        /// popped. Otherwise R5 keeps the object pointer. FUN_0202CBC0 gets R0 = the new stack
        /// frame base and R1 = object+92, then FUN_02029164 gets R0 = object+104 and R1 = the same
        /// frame base.
        /// </summary>
        public static void FUN_0202C208(RecompContext ctx) {
            Recomp.NoteEntry(0x0202c208);
            // This is the expected return address with the Thumb bit cleared; the epilogue
            // compares the popped link value against it to tell a plain return from a redirect.
            uint ____c208_ra = ctx.R14 & ~1u;
            // A pending resume skips the prologue, so these labels assume the frame and R4/R5 set
            // up by an earlier pass through this routine are still in place.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202c21e)) goto ____c21e;
                if (Recomp.TakePendingResume(0x0202c228)) goto ____c228;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c200, 5, true);
            Recomp.NoteBlock(ctx, 0x0202c208);
            // Events run only once accumulated cycles reach NextEvent, so the block's fetch cost
            // must be added before this test.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202c208);
            // Pushes R1–R5 and R14 into the 24 bytes below R13, lowest address first, and only
            // then lowers R13. For example, with R13 = 0x02100000 the frame starts at 0x020FFFE8,
            // R1 lands there and R14 lands at 0x020FFFFC.
            uint ____c208_pre = ctx.R13;
            uint ____c208_addr = ____c208_pre - 24;
            Memory.Write32(____c208_addr, ctx.R1);
            Memory.Write32(____c208_addr + 4, ctx.R2);
            Memory.Write32(____c208_addr + 8, ctx.R3);
            Memory.Write32(____c208_addr + 12, ctx.R4);
            Memory.Write32(____c208_addr + 16, ctx.R5);
            Memory.Write32(____c208_addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(____c208_addr, 6, true);
            ctx.R13 = ____c208_pre - 24;
            ctx.R5 = ctx.R0;
            // The flag updates act like a compare with zero: C is always set because an unsigned
            // value is always >= 0, and V is always false.
            ctx.R2 = Loads.Word(ctx.R5 + 116);
            uint ____c208_lhs_r2 = ctx.R2;
            var ____c208_tmp_r2 = ((ctx.R2 - 0) & 0xFFFFFFFF);
            ctx.N = (Int32)____c208_tmp_r2 < 0;
            ctx.Z = ____c208_tmp_r2 == 0;
            ctx.C = ____c208_lhs_r2 >= 0;
            ctx.V = ((((____c208_lhs_r2 ^ (uint)(0)) & (____c208_lhs_r2 ^ ____c208_tmp_r2)) >> 31) & 1) != 0;
            // A zero word at offset 116 jumps straight to the epilogue at 0x0202c228, so neither
            // helper runs.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c228, true);
                goto ____c228;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c200, 6, true);
                // R4 holds the frame base after the push, so it can be passed again as R1 to the
                // second call once the first call returns.
                ctx.R4 = ctx.R13;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R4;
                uint ____c208_lhs_r1 = ctx.R1;
                var ____c208_tmp_r1 = ((ctx.R1 + 92) & 0xFFFFFFFF);
                ctx.N = (Int32)____c208_tmp_r1 < 0;
                ctx.Z = ____c208_tmp_r1 == 0;
                // For an add, carry means unsigned wraparound, which shows up as a result smaller
                // than the left operand.
                ctx.C = ____c208_tmp_r1 < ____c208_lhs_r1;
                ctx.V = (((((uint)____c208_lhs_r1 ^ (uint)____c208_tmp_r1) & ((uint)(92) ^ (uint)____c208_tmp_r1)) >> 31) & 1) != 0;
                ctx.R1 = ctx.R1 + 92;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202cbc0, true);
                // The link value is the resume address with bit 0 set, so a return to it is
                // treated as Thumb code.
                ctx.R14 = 0x0202c21f;
                Recomp.PushActiveCall(0x0202c21e);
                Funcs.FUN_0202CBC0(ctx);
                Recomp.PopActiveCall();
                // The routine returns without popping its frame. The frame is popped only when
                // execution later resumes here and reaches the epilogue.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c21e)) return;
            }
        ____c21e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c200, 1, true) + CPUTiming.FetchCycles(0x0202c220, 4, true);
            // R5 moves to object+104 and is passed as R0. R1 gets the frame base kept in R4.
            ctx.R5 = ctx.R5 + 104;
            ctx.R0 = ctx.R5;
            uint ____c208_lhs_r0 = ctx.R4;
            var ____c208_tmp_r0 = ((ctx.R4 + 0) & 0xFFFFFFFF);
            ctx.N = (Int32)____c208_tmp_r0 < 0;
            ctx.Z = ____c208_tmp_r0 == 0;
            ctx.C = ____c208_tmp_r0 < ____c208_lhs_r0;
            ctx.V = ((((____c208_lhs_r0 ^ (uint)(0)) & (____c208_lhs_r0 ^ ____c208_tmp_r0)) >> 31) & 1) != 0;
            ctx.R1 = ctx.R4 + 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164, false);
            ctx.R14 = 0x0202c229;
            Recomp.PushActiveCall(0x0202c228);
            Funcs.FUN_02029164(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c228)) return;
        // The loop exists because a popped return address equal to this label re-runs the whole
        // epilogue, popping another 24 bytes each time.
        ____c228:
            uint ____c208_loaded_25;
            while (true) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202c220, 1, true);
                uint ____c208_pop_1 = ctx.R13;
                uint ____c208_addr_1 = ____c208_pop_1;
                ctx.R1 = Memory.Read32(____c208_addr_1);
                ctx.R2 = Memory.Read32(____c208_addr_1 + 4);
                ctx.R3 = Memory.Read32(____c208_addr_1 + 8);
                ctx.R4 = Memory.Read32(____c208_addr_1 + 12);
                ctx.R5 = Memory.Read32(____c208_addr_1 + 16);
                ____c208_loaded_25 = Memory.Read32(____c208_addr_1 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(____c208_addr_1, 6, false);
                ctx.R13 = ____c208_pop_1 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(____c208_loaded_25, (____c208_loaded_25 & 1) != 0);
                // Targets are checked with unsigned subtraction, so addresses below 0x0202c20a
                // wrap to large values and take the indirect path. For example, 0x0202c21e -
                // 0x0202c20a = 0x14, which is below 0x20 and throws JumpError.
                if ((____c208_loaded_25 & ~1u) != ____c208_ra) {
                    if ((____c208_loaded_25 & ~1u) == 0x0202c228) {
                        continue;
                    } else if ((____c208_loaded_25 & ~1u) - 0x0202c20a < 0x20) {
                        throw Recomp.JumpError("FUN_0202C208", 0x0202c228, ____c208_loaded_25);
                    } else {
                        // R14 is captured before IndirectJump so that TailJump receives the link
                        // value from before the jump together with this routine's entry return
                        // address.
                        uint ____c208_to_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, ____c208_loaded_25);
                        Recomp.TailJump(ctx, ____c208_to_lr, ____c208_ra);
                    }
                }
                break;
            }
            // The CPSR Thumb bit is bit 5 (0x20). It is rebuilt from bit 0 of the return address
            // before control goes back.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((____c208_loaded_25 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Stores R1 into the word at R0+116, the same offset FUN_0202C208 tests, and returns
        /// through R14 without touching the stack. Only a return into the two bytes
        /// 0x0202c22e–0x0202c22f counts as internal and throws.
        /// </summary>
        public static void FUN_0202C22C(RecompContext ctx) {
            Recomp.NoteEntry(0x0202c22c);
            uint ____c22c_ra = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c220, 2, true);
            Recomp.NoteBlock(ctx, 0x0202c22c);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202c22c);
            Memory.Write32(ctx.R0 + 116, ctx.R1);
            uint ____c22c_jaddr = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(____c22c_jaddr, (____c22c_jaddr & 1) != 0);
            if ((____c22c_jaddr & ~1u) != ____c22c_ra) {
                if ((____c22c_jaddr & ~1u) - 0x0202c22e < 2) {
                    throw Recomp.JumpError("FUN_0202C22C", 0x0202c22e, ____c22c_jaddr);
                } else {
                    uint ____c22c_to_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ____c22c_jaddr);
                    Recomp.TailJump(ctx, ____c22c_to_lr, ____c22c_ra);
                }
            }
            // There is no pop here, so the Thumb bit comes from R14 itself.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Saves R4 and R14 in an 8-byte frame and keeps the object pointer in R4 across three
        /// calls. It first writes a fixed word constant to the object's first word. It then calls
        /// FUN_0202364C with the word at offset 52, FUN_02023664 with the word at offset 48, and
        /// FUN_0202B05C with the object itself. The object pointer is returned in R0.
        /// </summary>
        public static void FUN_0202C230(RecompContext ctx) {
            Recomp.NoteEntry(0x0202c230);
            uint ____c230_ra = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202c23e)) goto ____c23e;
                if (Recomp.TakePendingResume(0x0202c244)) goto ____c244;
                if (Recomp.TakePendingResume(0x0202c24a)) goto ____c24a;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c220, 7, true);
            Recomp.NoteBlock(ctx, 0x0202c230);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202c230);
            uint ____c230_pre = ctx.R13;
            uint ____c230_addr = ____c230_pre - 8;
            Memory.Write32(____c230_addr, ctx.R4);
            Memory.Write32(____c230_addr + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(____c230_addr, 2, true);
            ctx.R13 = ____c230_pre - 8;
            uint ____c230_lhs_r4 = ctx.R0;
            var ____c230_tmp_r4 = ((ctx.R0 + 0) & 0xFFFFFFFF);
            ctx.N = (Int32)____c230_tmp_r4 < 0;
            ctx.Z = ____c230_tmp_r4 == 0;
            ctx.C = ____c230_tmp_r4 < ____c230_lhs_r4;
            ctx.V = ((((____c230_lhs_r4 ^ (uint)(0)) & (____c230_lhs_r4 ^ ____c230_tmp_r4)) >> 31) & 1) != 0;
            ctx.R4 = ctx.R0 + 0;
            // The constant is charged as a word read from 0x0202c250, where the load takes its
            // value.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202c250);
            ctx.R0 = 0x020fadf8;
            Memory.Write32(ctx.R4, ctx.R0);
            // R4 is used as the base here and after every call because R0 is overwritten with each
            // call's argument.
            ctx.R0 = Loads.Word(ctx.R4 + 52);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202364c, true);
            ctx.R14 = 0x0202c23f;
            Recomp.PushActiveCall(0x0202c23e);
            Funcs.FUN_0202364C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c23e)) return;
        ____c23e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c220, 1, true) + CPUTiming.FetchCycles(0x0202c240, 2, true);
            ctx.R0 = Loads.Word(ctx.R4 + 48);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02023664, true);
            ctx.R14 = 0x0202c245;
            Recomp.PushActiveCall(0x0202c244);
            Funcs.FUN_02023664(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c244)) return;
        ____c244:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c240, 3, true);
            uint ____c230_lhs_r0 = ctx.R4;
            var ____c230_tmp_r0 = ((ctx.R4 + 0) & 0xFFFFFFFF);
            ctx.N = (Int32)____c230_tmp_r0 < 0;
            ctx.Z = ____c230_tmp_r0 == 0;
            ctx.C = ____c230_tmp_r0 < ____c230_lhs_r0;
            ctx.V = ((((____c230_lhs_r0 ^ (uint)(0)) & (____c230_lhs_r0 ^ ____c230_tmp_r0)) >> 31) & 1) != 0;
            ctx.R0 = ctx.R4 + 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202b05c, true);
            ctx.R14 = 0x0202c24b;
            Recomp.PushActiveCall(0x0202c24a);
            Funcs.FUN_0202B05C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c24a)) return;
        ____c24a:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202c240, 2, true);
            uint ____c230_lhs_r4_2 = ctx.R4;
            var ____c230_tmp_r4_2 = ((ctx.R4 + 0) & 0xFFFFFFFF);
            ctx.N = (Int32)____c230_tmp_r4_2 < 0;
            ctx.Z = ____c230_tmp_r4_2 == 0;
            ctx.C = ____c230_tmp_r4_2 < ____c230_lhs_r4_2;
            ctx.V = ((((____c230_lhs_r4_2 ^ (uint)(0)) & (____c230_lhs_r4_2 ^ ____c230_tmp_r4_2)) >> 31) & 1) != 0;
            // R0 is set back to the object pointer before the pop, so the caller receives it as
            // the result.
            ctx.R0 = ctx.R4 + 0;
            uint ____c230_pop_04 = ctx.R13;
            uint ____c230_addr_04 = ____c230_pop_04;
            ctx.R4 = Memory.Read32(____c230_addr_04);
            uint ____c230_loaded_46 = Memory.Read32(____c230_addr_04 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(____c230_addr_04, 2, false);
            ctx.R13 = ____c230_pop_04 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(____c230_loaded_46, (____c230_loaded_46 & 1) != 0);
            if ((____c230_loaded_46 & ~1u) != ____c230_ra) {
                // Covers return addresses from 0x0202c232 up to 0x0202c253. Any of these throws
                // instead of being followed.
                if ((____c230_loaded_46 & ~1u) - 0x0202c232 < 0x22) {
                    throw Recomp.JumpError("FUN_0202C230", 0x0202c24c, ____c230_loaded_46);
                } else {
                    uint ____c230_to_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ____c230_loaded_46);
                    Recomp.TailJump(ctx, ____c230_to_lr, ____c230_ra);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((____c230_loaded_46 & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Calls a function whose address is loaded through the object, then reads the word at
        /// object+144. If that word equals 3, it returns the word at offset 8 of the pointer left
        /// in R0 by the call. Otherwise it copies three words from that pointer onto the stack
        /// frame and calls FUN_01FF8D74. It then returns the third copied word as it stands after
        /// that call.
        /// </summary>
        public static void FUN_0202C254(RecompContext ctx) {
            Recomp.NoteEntry(0x0202c254);
            uint ____c254_ra = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0202c260)) goto ____c260;
                if (Recomp.TakePendingResume(0x0202c26c)) goto ____c26c;
                if (Recomp.TakePendingResume(0x0202c284)) goto ____c284;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c240, 6, true);
            Recomp.NoteBlock(ctx, 0x0202c254);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202c254);
            uint ____c254_pre = ctx.R13;
            uint ____c254_addr = ____c254_pre - 24;
            Memory.Write32(____c254_addr, ctx.R1);
            Memory.Write32(____c254_addr + 4, ctx.R2);
            Memory.Write32(____c254_addr + 8, ctx.R3);
            Memory.Write32(____c254_addr + 12, ctx.R4);
            Memory.Write32(____c254_addr + 16, ctx.R5);
            Memory.Write32(____c254_addr + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(____c254_addr, 6, true);
            ctx.R13 = ____c254_pre - 24;
            // R4 keeps the second argument and R5 keeps the object, because both R0 and R1 are
            // reused for the indirect call.
            ctx.R4 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R0);
            uint ____c254_lhs_r0 = ctx.R0;
            var ____c254_tmp_r0 = ((ctx.R0 + 0) & 0xFFFFFFFF);
            ctx.N = (Int32)____c254_tmp_r0 < 0;
            ctx.Z = ____c254_tmp_r0 == 0;
            ctx.C = ____c254_tmp_r0 < ____c254_lhs_r0;
            ctx.V = ((((____c254_lhs_r0 ^ (uint)(0)) & (____c254_lhs_r0 ^ ____c254_tmp_r0)) >> 31) & 1) != 0;
            ctx.R5 = ctx.R0 + 0;
            // The call target is the word at offset 40 of the block that the object's first word
            // points to. LookupFunc maps that guest address to a handler, and this call is not
            // bracketed by PushActiveCall.
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            uint ____c254_jaddr = ctx.R1;
            ctx.R14 = 0x0202c261;
            Scheduler.Cycles += CPUTiming.JumpCycles(____c254_jaddr, (____c254_jaddr & 1) != 0);
            ctx.R14 = 0x0202c261;
            Recomp.LookupFunc(____c254_jaddr)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c260)) return;
        ____c260:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c260, 4, true);
            // After this step R5 points at object+144, and that word is compared with 3.
            ctx.R5 = ctx.R5 + 144;
            ctx.R1 = Loads.Word(ctx.R5);
            uint ____c254_lhs_r1 = ctx.R1;
            var ____c254_tmp_r1 = ((ctx.R1 - 3) & 0xFFFFFFFF);
            ctx.N = (Int32)____c254_tmp_r1 < 0;
            ctx.Z = ____c254_tmp_r1 == 0;
            // For a subtract, C means no borrow. Example: a word of 3 gives zero and sets Z, so
            // the early return runs; a word of 5 gives 2, clears Z and branches to 0x0202c26c.
            ctx.C = ____c254_lhs_r1 >= 3;
            ctx.V = ((((____c254_lhs_r1 ^ (uint)(3)) & (____c254_lhs_r1 ^ ____c254_tmp_r1)) >> 31) & 1) != 0;
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c26c, true);
                goto ____c26c;
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c260, 2, true) + 1;
                // R0 here is whatever the indirect call left in it, and the word at its offset 8
                // becomes the return value.
                ctx.R0 = Loads.Word(ctx.R0 + 8);
                uint ____c254_pop_64 = ctx.R13;
                uint ____c254_addr_64 = ____c254_pop_64;
                ctx.R1 = Memory.Read32(____c254_addr_64);
                ctx.R2 = Memory.Read32(____c254_addr_64 + 4);
                ctx.R3 = Memory.Read32(____c254_addr_64 + 8);
                ctx.R4 = Memory.Read32(____c254_addr_64 + 12);
                ctx.R5 = Memory.Read32(____c254_addr_64 + 16);
                uint ____c254_loaded_65 = Memory.Read32(____c254_addr_64 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(____c254_addr_64, 6, false);
                ctx.R13 = ____c254_pop_64 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(____c254_loaded_65, (____c254_loaded_65 & 1) != 0);
                if ((____c254_loaded_65 & ~1u) != ____c254_ra) {
                    // A popped address equal to one of this routine's resume labels is followed by
                    // jumping back into the routine, which runs that label's block again.
                    if ((____c254_loaded_65 & ~1u) == 0x0202c260) {
                        goto ____c260;
                    } else if ((____c254_loaded_65 & ~1u) == 0x0202c26c) {
                        goto ____c26c;
                    } else if ((____c254_loaded_65 & ~1u) - 0x0202c256 < 0x32) {
                        throw Recomp.JumpError("FUN_0202C254", 0x0202c26a, ____c254_loaded_65);
                    } else {
                        uint ____c254_to_lr = ctx.R14;
                        Recomp.IndirectJump(ctx, ____c254_loaded_65);
                        Recomp.TailJump(ctx, ____c254_to_lr, ____c254_ra);
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((____c254_loaded_65 & 1u) << 5), 0xFF);
                return;
            }
        ____c26c:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c260, 10, true) + CPUTiming.FetchCycles(0x0202c280, 2, true);
            // The three words are written over the saved R1–R3 slots at R13, R13+4 and R13+8. The
            // final pop reloads R1–R3 from these slots as they stand after the call, not from the
            // values held on entry.
            ctx.R1 = Loads.Word(ctx.R0);
            Memory.Write32(ctx.R13, ctx.R1);
            ctx.R1 = Loads.Word(ctx.R0 + 4);
            Memory.Write32(ctx.R13 + 4, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R0 + 8);
            // The second argument is taken from the word at offset 12 of the block R4 points to,
            // plus 56.
            ctx.R1 = Loads.Word(ctx.R4 + 12);
            Memory.Write32(ctx.R13 + 8, ctx.R0);
            // R0 and R2 both point at the three copied words on the stack.
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R1 + 56;
            uint ____c254_lhs_r0_0 = ctx.R0;
            var ____c254_tmp_r0_0 = ((ctx.R0 + 0) & 0xFFFFFFFF);
            ctx.N = (Int32)____c254_tmp_r0_0 < 0;
            ctx.Z = ____c254_tmp_r0_0 == 0;
            ctx.C = ____c254_tmp_r0_0 < ____c254_lhs_r0_0;
            ctx.V = ((((____c254_lhs_r0_0 ^ (uint)(0)) & (____c254_lhs_r0_0 ^ ____c254_tmp_r0_0)) >> 31) & 1) != 0;
            ctx.R2 = ctx.R0 + 0;
            // This call is charged a flat 2 cycles instead of a JumpCycles cost.
            Scheduler.Cycles += 2;
            ctx.R14 = 0x0202c285;
            Recomp.PushActiveCall(0x0202c284);
            Funcs.FUN_01FF8D74(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202c284)) return;
        ____c284:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202c280, 2, true);
            // The return value is read from the third stack slot after the call, so any change
            // FUN_01FF8D74 makes there is what the caller receives.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            uint ____c254_pop_0a = ctx.R13;
            uint ____c254_addr_0a = ____c254_pop_0a;
            ctx.R1 = Memory.Read32(____c254_addr_0a);
            ctx.R2 = Memory.Read32(____c254_addr_0a + 4);
            ctx.R3 = Memory.Read32(____c254_addr_0a + 8);
            ctx.R4 = Memory.Read32(____c254_addr_0a + 12);
            ctx.R5 = Memory.Read32(____c254_addr_0a + 16);
            uint ____c254_loaded_ab = Memory.Read32(____c254_addr_0a + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(____c254_addr_0a, 6, false);
            ctx.R13 = ____c254_pop_0a + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(____c254_loaded_ab, (____c254_loaded_ab & 1) != 0);
            if ((____c254_loaded_ab & ~1u) != ____c254_ra) {
                if ((____c254_loaded_ab & ~1u) == 0x0202c260) {
                    goto ____c260;
                } else if ((____c254_loaded_ab & ~1u) == 0x0202c26c) {
                    goto ____c26c;
                } else if ((____c254_loaded_ab & ~1u) - 0x0202c256 < 0x32) {
                    throw Recomp.JumpError("FUN_0202C254", 0x0202c286, ____c254_loaded_ab);
                } else {
                    uint ____c254_to_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, ____c254_loaded_ab);
                    Recomp.TailJump(ctx, ____c254_to_lr, ____c254_ra);
                }
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((____c254_loaded_ab & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// Returns a pointer into the object in R0, with no stack frame. If the word at R0+80 is
        /// zero it returns R0+56, otherwise R0+68. For example, with R0 = 0x02200000 it returns
        /// 0x02200038 when the word is zero and 0x02200044 when it is not.
        /// </summary>
        public static void FUN_0202C288(RecompContext ctx) {
            Recomp.NoteEntry(0x0202c288);
            uint ____c288_ra = ctx.R14 & ~1u;
            // The test block is skipped only when a resume for 0x0202c292 is pending, so a resume
            // always takes the +56 path.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202c292)) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c280, 3, true);
                Recomp.NoteBlock(ctx, 0x0202c288);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202c288);
                ctx.R1 = Loads.Word(ctx.R0 + 80);
                uint ____c288_test_r1 = ctx.R1;
                // Only Z is updated by this test; N, C and V keep the values they had before.
                ctx.Z = ____c288_test_r1 == 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202c292, true);
                    goto ____c292;
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c280, 2, true);
                    uint ____c288_lhs_r0 = ctx.R0;
                    var ____c288_tmp_r0 = ((ctx.R0 + 68) & 0xFFFFFFFF);
                    ctx.N = (Int32)____c288_tmp_r0 < 0;
                    ctx.Z = ____c288_tmp_r0 == 0;
                    ctx.C = ____c288_tmp_r0 < ____c288_lhs_r0;
                    ctx.V = ((((____c288_lhs_r0 ^ ____c288_tmp_r0) & ((uint)(68) ^ ____c288_tmp_r0)) >> 31) & 1) != 0;
                    ctx.R0 = ctx.R0 + 68;
                    uint ____c288_to_nlr = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(____c288_to_nlr, (____c288_to_nlr & 1) != 0);
                    if ((____c288_to_nlr & ~1u) != ____c288_ra) {
                        // If R14 points at 0x0202c292, the +68 result then also goes through the
                        // +56 block, adding 56 more to R0 for a total of 124.
                        if ((____c288_to_nlr & ~1u) == 0x0202c292) {
                            goto ____c292;
                        } else if ((____c288_to_nlr & ~1u) - 0x0202c28a < 0xc) {
                            throw Recomp.JumpError("FUN_0202C288", 0x0202c290, ____c288_to_nlr);
                        } else {
                            uint ____c288_to_lr = ctx.R14;
                            Recomp.IndirectJump(ctx, ____c288_to_nlr);
                            Recomp.TailJump(ctx, ____c288_to_lr, ____c288_ra);
                        }
                    }
                    ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            }
        ____c292:
            while (true) {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202c280, 2, true);
                uint ____c288_lhs_r0_0 = ctx.R0;
                var ____c288_tmp_r0_0 = ((ctx.R0 + 56) & 0xFFFFFFFF);
                ctx.N = (Int32)____c288_tmp_r0_0 < 0;
                ctx.Z = ____c288_tmp_r0_0 == 0;
                ctx.C = ____c288_tmp_r0_0 < ____c288_lhs_r0_0;
                ctx.V = ((((____c288_lhs_r0_0 ^ ____c288_tmp_r0_0) & ((uint)(56) ^ ____c288_tmp_r0_0)) >> 31) & 1) != 0;
                ctx.R0 = ctx.R0 + 56;
                uint ____c288_to_nlr_0 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(____c288_to_nlr_0, (____c288_to_nlr_0 & 1) != 0);
                if ((____c288_to_nlr_0 & ~1u) != ____c288_ra) {
                    if ((____c288_to_nlr_0 & ~1u) == 0x0202c292) {
                        continue;
                    } else if ((____c288_to_nlr_0 & ~1u) - 0x0202c28a < 0xc) {
                        throw Recomp.JumpError("FUN_0202C288", 0x0202c294, ____c288_to_nlr_0);
                    } else {
                        uint ____c288_to_lr_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, ____c288_to_nlr_0);
                        Recomp.TailJump(ctx, ____c288_to_lr_0, ____c288_ra);
                    }
                }
                break;
            }
            // Both paths return through R14 rather than a popped value, so the Thumb bit comes
            // from R14's bit 0.
            ctx.WriteCPSR(ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
