/*
 * Twelve small ARM7 routines run against a shared RecompContext, whose registers, flags and CPSR
 * they read and change, while Memory, Loads and Scheduler hold the emulated memory and the cycle
 * count. Every routine stores 1 into the halfword at R1+2. Some then pass R0, usually the halfword
 * at R0+16, to a target read from a literal word and branch there. The others push a two-word
 * frame, test a halfword field reached through a loaded pointer, and either call a helper or
 * return 1. Each routine charges cycles per block, lets the scheduler run due events, and checks
 * its final branch target against the return address it saw on entry.
 */
namespace RecompiledFuncs.ARM7;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

public static partial class Funcs
{
    public static partial class Original {
        /// <summary>
        /// Guards a call to FUN_027E99B0. It reads a pointer through a literal word, follows it,
        /// and compares the halfword at base+768+76 (base+844) with 16. Only a value of exactly 16
        /// calls the helper, with R0 advanced by 16, and returns the helper's R0. Any other value
        /// returns 1, the value placed in R3 before the test. R3 and R14 are kept in a stack frame
        /// for the whole routine.
        /// </summary>
        public static void FUN_027EEC80(RecompContext ctx) {
            Recomp.NoteEntry(41872512);
            // The return address with bit 0 cleared, so a Thumb-marked link such as 41 compares
            // equal to 40. The epilogue compares the popped link against this to tell a plain
            // return from a jump elsewhere.
            uint return_target = ctx.R14 & ~1u;
            // When the runtime is resuming inside this routine, jump straight to the matching
            // label, skipping the prologue and its stack push. The first label is right after the
            // helper call and the second is the epilogue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41872556)) goto ResumedFrom41872556;
                if (Recomp.TakePendingResume(41872560)) goto JumpTo41872560;
            }
                // Cycle cost charged up front for the entry block; each branch path below adds its
                // own cost separately.
                Scheduler.Cycles += 70;
                
            Recomp.NoteBlock(ctx, 41872512);
            // Once the accumulated cycles reach the next scheduled event, let the scheduler handle
            // it before this block touches registers or memory.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872512);
            }
            // Push R3 and R14 as stmdb does: R13 drops by 8 first, R3 goes to the lower word and
            // R14 above it, matching the ldmia order in the epilogue.
            uint tmp_5 = ctx.R13;
            ctx.R13 = tmp_5 - (uint)(0x8);
            Memory.Write32(tmp_5 - 8, ctx.R3); // stmdb r13!, {r3,r14}
            Memory.Write32(tmp_5 - 4, ctx.R14); // stmdb r13!, {r3,r14}
            // Adjust the count by the amount CPUTiming.SequentialSaving gives for a two-word
            // transfer at the new stack pointer.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2); // stmdb r13!, {r3,r14}
            // R2 receives a word read from a fixed literal address and is then used as the address
            // of the base pointer.
            ctx.R2 = Loads.Word(41872572);
            // R3 = 1 serves both as the value stored at R1+2 and as the return value when the
            // helper is skipped.
            ctx.R3 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R3)); // strh r3, [r1, #0x2]
            // Follow the pointer and read the halfword at base+844. The incoming R1 is no longer
            // needed after the store above, so it is reused.
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R1 += 768;
            ctx.R1 = Loads.Halfword(ctx.R1 + 76);
            // Flag update of cmp r1, #16. Example: a field of 5 gives 5-16 = 0xFFFFFFF5, so N is
            // set, Z is clear, C is clear (borrow) and V is clear. A field of 16 gives 0, with Z
            // and C set.
            uint result_3 = ctx.R1;
            uint op_b_3 = 16;
            uint result_4 = result_3 - op_b_3;
            ctx.N = ((int)result_4 < 0);
            ctx.Z = (result_4 == 0);
            ctx.C = result_3 >= op_b_3;
            ctx.V = ((int)((result_3 ^ op_b_3) & (result_3 ^ result_4)) < 0);
            // Any field other than 16 skips the call and goes to the epilogue with R3 still 1, so
            // the routine returns 1.
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto JumpTo41872560;
            }
            Scheduler.Cycles += 8;
            // The helper receives R0+16, the address of the field rather than its value.
            ctx.R0 = ctx.R0 + (uint)16; // add r0, r0, #0x10
            Scheduler.Cycles += 22;
            // R14 is set to the resume point so the helper returns here. PushActiveCall and
            // PopActiveCall bracket the call with that same value.
            ctx.R14 = 41872556;
            Recomp.PushActiveCall(41872556);
            Funcs.FUN_027E99B0(ctx);
            Recomp.PopActiveCall();
            // If the runtime is unwinding and cannot resume at this call site, return at once,
            // leaving the pushed frame and R13 as they are.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41872556)) return;
ResumedFrom41872556:
            Scheduler.Cycles += 4;
            // Move the helper's result into R3 so the shared epilogue can copy it back into R0.
            ctx.R3 = ctx.R0;
JumpTo41872560:
            while (true) {
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R3;
            uint tmp_18 = ctx.R13;
            ctx.R13 = tmp_18 + (uint)(0x8);
            // Pop R3 and R14 from the frame pushed at entry and move R13 back up by 8.
            ctx.R3 = Memory.Read32(tmp_18); // ldmia r13!, {r3,r14}
            ctx.R14 = Memory.Read32(tmp_18 + 4); // ldmia r13!, {r3,r14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_18, 2); // ldmia r13!, {r3,r14}
            uint return_value_17 = ctx.R14;
            // The branch cost depends on the target and on whether its bit 0 selects Thumb.
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_17, (return_value_17 & 1) != 0);
            // A popped link that matches return_target is a normal return. A link inside this
            // routine's own address range, other than the epilogue label, raises JumpError. Any
            // other target runs through IndirectJump and then TailJump, which is given the popped
            // link and return_target.
            if ((return_value_17 & ~1u) != return_target) {
                if ((return_value_17 & ~1u) == 41872560) continue;
                if (((return_value_17 & ~1u) >= 41872514 && (return_value_17 & ~1u) <= 41872570)) throw Recomp.JumpError("FUN_027EEC80", 41872568, return_value_17);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_17);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            break;
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Stores 1 at R1+2, loads the halfword at R0+16 into R0 and branches to the address held
        /// in a literal word. It pushes no frame and leaves R1 and R14 as the caller gave them.
        /// </summary>
        public static void FUN_027EECC0(RecompContext ctx) {
            Recomp.NoteEntry(41872576);
            uint return_target = ctx.R14 & ~1u;
                Scheduler.Cycles += 38;
                
            Recomp.NoteBlock(ctx, 41872576);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872576);
            }
            ctx.R2 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            // R12 takes the branch target from the literal word. R14 is untouched, so the target
            // receives the caller's link.
            ctx.R12 = Loads.Word(41872596);
            uint return_value_22 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_22, (return_value_22 & 1) != 0);
            // A target equal to the entry return address is handled as a return. One inside this
            // routine's own range throws JumpError. Otherwise IndirectJump runs the target and
            // TailJump is given the saved R14 and return_target.
            if ((return_value_22 & ~1u) != return_target) {
                if (((return_value_22 & ~1u) >= 41872578 && (return_value_22 & ~1u) <= 41872594)) throw Recomp.JumpError("FUN_027EECC0", 41872592, return_value_22);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_22);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Same shape as FUN_027EEC80, but the call goes to FUN_027E9A3C and the helper receives
        /// the halfword at R0+16 instead of its address. When the field at base+844 is not 16, R0
        /// comes back as 1.
        /// </summary>
        public static void FUN_027EECD8(RecompContext ctx) {
            Recomp.NoteEntry(41872600);
            uint return_target = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41872644)) goto ResumedFrom41872644;
                if (Recomp.TakePendingResume(41872648)) goto JumpTo41872648;
            }
                Scheduler.Cycles += 70;
                
            Recomp.NoteBlock(ctx, 41872600);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872600);
            }
            uint tmp_7 = ctx.R13;
            ctx.R13 = tmp_7 - (uint)(0x8);
            Memory.Write32(tmp_7 - 8, ctx.R3); // stmdb r13!, {r3,r14}
            Memory.Write32(tmp_7 - 4, ctx.R14); // stmdb r13!, {r3,r14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2); // stmdb r13!, {r3,r14}
            // The literal word is read as the address of the base pointer, as in the routine
            // above.
            ctx.R2 = Loads.Word(41872660);
            ctx.R3 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R3)); // strh r3, [r1, #0x2]
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R1 += 768;
            ctx.R1 = Loads.Halfword(ctx.R1 + 76);
            uint result_5 = ctx.R1;
            uint op_b_4 = 16;
            uint result_6 = result_5 - op_b_4;
            ctx.N = ((int)result_6 < 0);
            ctx.Z = (result_6 == 0);
            ctx.C = result_5 >= op_b_4;
            ctx.V = ((int)((result_5 ^ op_b_4) & (result_5 ^ result_6)) < 0);
            // Example: a field of 17 gives a result of 1 with Z clear, so the call is skipped and
            // 1 is returned. Only 16 reaches the call.
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto JumpTo41872648;
            }
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            Scheduler.Cycles += 22;
            ctx.R14 = 41872644;
            Recomp.PushActiveCall(41872644);
            Funcs.FUN_027E9A3C(ctx);
            Recomp.PopActiveCall();
            // Leave without popping the frame when unwinding cannot resume here.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41872644)) return;
ResumedFrom41872644:
            Scheduler.Cycles += 4;
            // R3 carries the helper result into the epilogue, which returns it in R0.
            ctx.R3 = ctx.R0;
JumpTo41872648:
            while (true) {
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R3;
            uint tmp_20 = ctx.R13;
            ctx.R13 = tmp_20 + (uint)(0x8);
            ctx.R3 = Memory.Read32(tmp_20); // ldmia r13!, {r3,r14}
            ctx.R14 = Memory.Read32(tmp_20 + 4); // ldmia r13!, {r3,r14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_20, 2); // ldmia r13!, {r3,r14}
            uint return_value_19 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_19, (return_value_19 & 1) != 0);
            if ((return_value_19 & ~1u) != return_target) {
                // A popped link equal to the epilogue label repeats the pop; other links inside
                // this routine's range are errors.
                if ((return_value_19 & ~1u) == 41872648) continue;
                if (((return_value_19 & ~1u) >= 41872602 && (return_value_19 & ~1u) <= 41872658)) throw Recomp.JumpError("FUN_027EECD8", 41872656, return_value_19);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_19);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            break;
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Three-way test of the field at base+844 against 32. Above 32 returns 1 without a call,
        /// and below 32 calls FUN_027E9A7C. Exactly 32 calls it only when the halfword at base+854
        /// is zero; otherwise it returns 1. The helper gets the halfword at R0+16, and its R0 is
        /// returned unchanged because this epilogue does not copy R3 into R0.
        /// </summary>
        public static void FUN_027EED18(RecompContext ctx) {
            Recomp.NoteEntry(41872664);
            uint return_target = ctx.R14 & ~1u;
            // The resume labels run in the opposite order from the other framed routines: the
            // first re-enters before the call, the second at the epilogue.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41872724)) goto JumpTo41872724;
                if (Recomp.TakePendingResume(41872732)) goto ResumedFrom41872732;
            }
                Scheduler.Cycles += 74;
                
            Recomp.NoteBlock(ctx, 41872664);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872664);
            }
            uint tmp_9 = ctx.R13;
            ctx.R13 = tmp_9 - (uint)(0x8);
            Memory.Write32(tmp_9 - 8, ctx.R3); // stmdb r13!, {r3,r14}
            Memory.Write32(tmp_9 - 4, ctx.R14); // stmdb r13!, {r3,r14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2); // stmdb r13!, {r3,r14}
            ctx.R2 = Loads.Word(41872740);
            ctx.R3 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R3)); // strh r3, [r1, #0x2]
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R1 += 768;
            // Unlike the routines above, the field goes into R2, so R1 keeps base+768 for the
            // second read at offset 86.
            ctx.R2 = Loads.Halfword(ctx.R1 + 76);
            uint result_7 = ctx.R2;
            uint op_b_5 = 32;
            uint result_8 = result_7 - op_b_5;
            ctx.N = ((int)result_8 < 0);
            ctx.Z = (result_8 == 0);
            ctx.C = result_7 >= op_b_5;
            ctx.V = ((int)((result_7 ^ op_b_5) & (result_7 ^ result_8)) < 0);
            // C set with Z clear means unsigned higher. Example: a field of 40 gives 40-32 = 8
            // with C set and Z clear, so R0 becomes 1 and the epilogue returns it. A field of 5
            // borrows and clears C.
            if (ctx.C && !ctx.Z)
                ctx.R0 = ctx.R3; // movhi r0, r3
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto ResumedFrom41872732;
            }
            Scheduler.Cycles += 4;
            // Reached with the field at most 32; anything but exactly 32 goes straight to the
            // call.
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto JumpTo41872724;
            }
            Scheduler.Cycles += 18;
            // The field equals 32, so read the halfword at base+768+86 and compare it with zero.
            // For this compare C always ends up set and V always clear.
            ctx.R1 = Loads.Halfword(ctx.R1 + 86); // ldrh r1, [r1, #0x56]
            uint result_9 = ctx.R1;
            uint op_b_6 = 0;
            uint result_10 = result_9 - op_b_6;
            ctx.N = ((int)result_10 < 0);
            ctx.Z = (result_10 == 0);
            ctx.C = result_9 >= op_b_6;
            ctx.V = ((int)((result_9 ^ op_b_6) & (result_9 ^ result_10)) < 0);
            // A nonzero second field returns 1 without calling.
            if (!ctx.Z)
                ctx.R0 = ctx.R3; // movne r0, r3
            if (!ctx.Z) {
                Scheduler.Cycles += 22;
                goto ResumedFrom41872732;
            }
// Call path shared by the below-32 case and the zero second field. The epilogue also comes here
// when the popped link points at this label.
JumpTo41872724:
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            Scheduler.Cycles += 22;
            ctx.R14 = 41872732;
            Recomp.PushActiveCall(41872732);
            Funcs.FUN_027E9A7C(ctx);
            Recomp.PopActiveCall();
            // If unwinding cannot resume at the call's return point, return with the frame still
            // on the stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41872732)) return;
ResumedFrom41872732:
            while (true) {
            Scheduler.Cycles += 10;
            uint tmp_22 = ctx.R13;
            ctx.R13 = tmp_22 + (uint)(0x8);
            ctx.R3 = Memory.Read32(tmp_22); // ldmia r13!, {r3,r14}
            ctx.R14 = Memory.Read32(tmp_22 + 4); // ldmia r13!, {r3,r14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_22, 2); // ldmia r13!, {r3,r14}
            uint return_value_24 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_24, (return_value_24 & 1) != 0);
            if ((return_value_24 & ~1u) != return_target) {
                // A popped link at the call label re-enters the call path, one at the epilogue
                // label repeats the pop, and other links within this routine's range throw.
                if ((return_value_24 & ~1u) == 41872724) goto JumpTo41872724;
                if ((return_value_24 & ~1u) == 41872732) continue;
                if (((return_value_24 & ~1u) >= 41872666 && (return_value_24 & ~1u) <= 41872738)) throw Recomp.JumpError("FUN_027EED18", 41872736, return_value_24);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_24);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            break;
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Tail branch like FUN_027EECC0: store 1 at R1+2, pass the halfword at R0+16 in R0, and
        /// branch through its own literal word.
        /// </summary>
        public static void FUN_027EED68(RecompContext ctx) {
            Recomp.NoteEntry(41872744);
            uint return_target = ctx.R14 & ~1u;
                Scheduler.Cycles += 38;
                
            Recomp.NoteBlock(ctx, 41872744);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872744);
            }
            ctx.R2 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            ctx.R12 = Loads.Word(41872764);
            uint return_value_29 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_29, (return_value_29 & 1) != 0);
            if ((return_value_29 & ~1u) != return_target) {
                if (((return_value_29 & ~1u) >= 41872746 && (return_value_29 & ~1u) <= 41872762)) throw Recomp.JumpError("FUN_027EED68", 41872760, return_value_29);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_29);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Same tail branch as the one above, with a different literal word supplying the target.
        /// </summary>
        public static void FUN_027EED80(RecompContext ctx) {
            Recomp.NoteEntry(41872768);
            uint return_target = ctx.R14 & ~1u;
                Scheduler.Cycles += 38;
                
            Recomp.NoteBlock(ctx, 41872768);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872768);
            }
            ctx.R2 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            ctx.R12 = Loads.Word(41872788);
            uint return_value_31 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_31, (return_value_31 & 1) != 0);
            if ((return_value_31 & ~1u) != return_target) {
                if (((return_value_31 & ~1u) >= 41872770 && (return_value_31 & ~1u) <= 41872786)) throw Recomp.JumpError("FUN_027EED80", 41872784, return_value_31);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_31);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Same tail branch again; only the literal word and the own-range bounds differ.
        /// </summary>
        public static void FUN_027EED98(RecompContext ctx) {
            Recomp.NoteEntry(41872792);
            uint return_target = ctx.R14 & ~1u;
                Scheduler.Cycles += 38;
                
            Recomp.NoteBlock(ctx, 41872792);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872792);
            }
            ctx.R2 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            ctx.R12 = Loads.Word(41872812);
            uint return_value_33 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_33, (return_value_33 & 1) != 0);
            if ((return_value_33 & ~1u) != return_target) {
                if (((return_value_33 & ~1u) >= 41872794 && (return_value_33 & ~1u) <= 41872810)) throw Recomp.JumpError("FUN_027EED98", 41872808, return_value_33);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_33);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Like the other tail branches, but R0 is advanced by 16 rather than read through, so the
        /// target receives the field's address. R12 is loaded before the store instead of after it.
        /// </summary>
        public static void FUN_027EEDB0(RecompContext ctx) {
            Recomp.NoteEntry(41872816);
            uint return_target = ctx.R14 & ~1u;
                Scheduler.Cycles += 36;
                
            Recomp.NoteBlock(ctx, 41872816);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872816);
            }
            ctx.R12 = Loads.Word(41872836);
            ctx.R2 = 0x1;
            ctx.R0 = ctx.R0 + (uint)16; // add r0, r0, #0x10
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            uint return_value_35 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_35, (return_value_35 & 1) != 0);
            if ((return_value_35 & ~1u) != return_target) {
                if (((return_value_35 & ~1u) >= 41872818 && (return_value_35 & ~1u) <= 41872834)) throw Recomp.JumpError("FUN_027EEDB0", 41872832, return_value_35);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_35);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Calls FUN_027E9C60 with the halfword at R0+16 when the field at base+844 is 32 or less,
        /// and returns its result. Above 32 it returns 1.
        /// </summary>
        public static void FUN_027EEDC8(RecompContext ctx) {
            Recomp.NoteEntry(41872840);
            uint return_target = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(41872884)) goto ResumedFrom41872884;
                if (Recomp.TakePendingResume(41872888)) goto JumpTo41872888;
            }
                Scheduler.Cycles += 70;
                
            Recomp.NoteBlock(ctx, 41872840);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872840);
            }
            uint tmp_11 = ctx.R13;
            ctx.R13 = tmp_11 - (uint)(0x8);
            Memory.Write32(tmp_11 - 8, ctx.R3); // stmdb r13!, {r3,r14}
            Memory.Write32(tmp_11 - 4, ctx.R14); // stmdb r13!, {r3,r14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 2); // stmdb r13!, {r3,r14}
            ctx.R2 = Loads.Word(41872900);
            ctx.R3 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R3)); // strh r3, [r1, #0x2]
            ctx.R1 = Loads.Word(ctx.R2);
            ctx.R1 += 768;
            ctx.R1 = Loads.Halfword(ctx.R1 + 76);
            uint result_11 = ctx.R1;
            uint op_b_9 = 32;
            uint result_12 = result_11 - op_b_9;
            ctx.N = ((int)result_12 < 0);
            ctx.Z = (result_12 == 0);
            ctx.C = result_11 >= op_b_9;
            ctx.V = ((int)((result_11 ^ op_b_9) & (result_11 ^ result_12)) < 0);
            // Unsigned higher than 32 skips the call, and the epilogue returns R3, still 1.
            // Example: 33-32 = 1 sets C and clears Z, so the call is skipped; 32 sets Z and
            // reaches the call.
            if (ctx.C && !ctx.Z) {
                Scheduler.Cycles += 22;
                goto JumpTo41872888;
            }
            Scheduler.Cycles += 10;
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            Scheduler.Cycles += 22;
            ctx.R14 = 41872884;
            Recomp.PushActiveCall(41872884);
            Funcs.FUN_027E9C60(ctx);
            Recomp.PopActiveCall();
            // Return early, frame still pushed, when unwinding cannot resume at this call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41872884)) return;
ResumedFrom41872884:
            Scheduler.Cycles += 4;
            ctx.R3 = ctx.R0;
JumpTo41872888:
            while (true) {
            Scheduler.Cycles += 14;
            ctx.R0 = ctx.R3;
            uint tmp_24 = ctx.R13;
            ctx.R13 = tmp_24 + (uint)(0x8);
            ctx.R3 = Memory.Read32(tmp_24); // ldmia r13!, {r3,r14}
            ctx.R14 = Memory.Read32(tmp_24 + 4); // ldmia r13!, {r3,r14}
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_24, 2); // ldmia r13!, {r3,r14}
            uint return_value_27 = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_27, (return_value_27 & 1) != 0);
            if ((return_value_27 & ~1u) != return_target) {
                // A link back at the epilogue label pops again; other links inside this routine's
                // range throw JumpError.
                if ((return_value_27 & ~1u) == 41872888) continue;
                if (((return_value_27 & ~1u) >= 41872842 && (return_value_27 & ~1u) <= 41872898)) throw Recomp.JumpError("FUN_027EEDC8", 41872896, return_value_27);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_27);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            break;
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Tail branch: store 1 at R1+2, pass the halfword at R0+16 in R0, and branch to the target
        /// read from its literal word.
        /// </summary>
        public static void FUN_027EEE08(RecompContext ctx) {
            Recomp.NoteEntry(41872904);
            uint return_target = ctx.R14 & ~1u;
                Scheduler.Cycles += 38;
                
            Recomp.NoteBlock(ctx, 41872904);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872904);
            }
            ctx.R2 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            ctx.R12 = Loads.Word(41872924);
            uint return_value_37 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_37, (return_value_37 & 1) != 0);
            if ((return_value_37 & ~1u) != return_target) {
                if (((return_value_37 & ~1u) >= 41872906 && (return_value_37 & ~1u) <= 41872922)) throw Recomp.JumpError("FUN_027EEE08", 41872920, return_value_37);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_37);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Same tail branch as the one above, with its own literal word and range bounds.
        /// </summary>
        public static void FUN_027EEE20(RecompContext ctx) {
            Recomp.NoteEntry(41872928);
            uint return_target = ctx.R14 & ~1u;
                Scheduler.Cycles += 38;
                
            Recomp.NoteBlock(ctx, 41872928);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872928);
            }
            ctx.R2 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            ctx.R12 = Loads.Word(41872948);
            uint return_value_39 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_39, (return_value_39 & 1) != 0);
            if ((return_value_39 & ~1u) != return_target) {
                if (((return_value_39 & ~1u) >= 41872930 && (return_value_39 & ~1u) <= 41872946)) throw Recomp.JumpError("FUN_027EEE20", 41872944, return_value_39);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_39);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Tail branch that also clears R1 to 0, so the target receives the halfword from R0+16 in
        /// R0 and zero in R1.
        /// </summary>
        public static void FUN_027EEE38(RecompContext ctx) {
            Recomp.NoteEntry(41872952);
            uint return_target = ctx.R14 & ~1u;
            Scheduler.Cycles += 42;
            
            Recomp.NoteBlock(ctx, 41872952);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 41872952);
            }
            ctx.R2 = 0x1;
            Memory.Write16(ctx.R1 + 2, ((ushort)ctx.R2)); // strh r2, [r1, #0x2]
            ctx.R0 = Loads.Halfword(ctx.R0 + 16); // ldrh r0, [r0, #0x10]
            ctx.R12 = Loads.Word(41872976);
            // R1 is cleared only after the store through R1+2, because that store needs the
            // incoming pointer.
            ctx.R1 = 0;
            uint return_value_41 = ctx.R12;
            Scheduler.Cycles += CPUTiming.JumpCycles(return_value_41, (return_value_41 & 1) != 0);
            if ((return_value_41 & ~1u) != return_target) {
                if (((return_value_41 & ~1u) >= 41872954 && (return_value_41 & ~1u) <= 41872974)) throw Recomp.JumpError("FUN_027EEE38", 41872972, return_value_41);
                var __tcGlue = ctx.R14;
                Recomp.IndirectJump(ctx, return_value_41);
                Recomp.TailJump(ctx, __tcGlue, return_target);
            }
            // _bx_reg
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
        
    }
}
