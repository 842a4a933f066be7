/*
 * Sets up an emulated ARM routine that runs a fixed chain of about two dozen calls, each fed
 * constants, literal-pool words or pointers into its own stack frame, and finally stores a
 * halfword into a block reached through a pointer. Every call follows the same pattern: set the
 * return address in R14, record it as an active call, invoke the routine, then check for
 * unwinding. Each return address is also a label that the resume table at entry can jump to
 * directly. R4 and R5 carry values across calls, and the frame saved on entry is restored before
 * the computed return.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_027EA364(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027EA364u);
                // Holds the caller's return address with the Thumb bit cleared. The epilogue
                // compares the popped return address against it to choose between a plain return
                // and an indirect jump.
                uint __transfer_pc = ctx.R14 & ~(uint)1;
                // When execution is resuming into this routine, the pending resume address is
                // matched against each call's return address, and control skips to the label just
                // after that call. This skips the prologue, so the frame and registers must
                // already be in their state from before the interruption.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027EA37Cu)) goto L_C;
                    if (Recomp.TakePendingResume(0x027EA390u)) goto L_1A;
                    if (Recomp.TakePendingResume(0x027EA398u)) goto L_1C;
                    if (Recomp.TakePendingResume(0x027EA3A0u)) goto L_1E;
                    if (Recomp.TakePendingResume(0x027EA3B8u)) goto L_26;
                    if (Recomp.TakePendingResume(0x027EA3C0u)) goto L_28;
                    if (Recomp.TakePendingResume(0x027EA3CCu)) goto L_2A;
                    if (Recomp.TakePendingResume(0x027EA3D4u)) goto L_2C;
                    if (Recomp.TakePendingResume(0x027EA3DCu)) goto L_2E;
                    if (Recomp.TakePendingResume(0x027EA3E4u)) goto L_30;
                    if (Recomp.TakePendingResume(0x027EA3ECu)) goto L_32;
                    if (Recomp.TakePendingResume(0x027EA3F4u)) goto L_34;
                    if (Recomp.TakePendingResume(0x027EA3FCu)) goto L_36;
                    if (Recomp.TakePendingResume(0x027EA404u)) goto L_38;
                    if (Recomp.TakePendingResume(0x027EA410u)) goto L_3A;
                    if (Recomp.TakePendingResume(0x027EA418u)) goto L_3C;
                    if (Recomp.TakePendingResume(0x027EA424u)) goto L_3E;
                    if (Recomp.TakePendingResume(0x027EA42Cu)) goto L_40;
                    if (Recomp.TakePendingResume(0x027EA434u)) goto L_42;
                    if (Recomp.TakePendingResume(0x027EA440u)) goto L_44;
                    if (Recomp.TakePendingResume(0x027EA448u)) goto L_46;
                    if (Recomp.TakePendingResume(0x027EA454u)) goto L_48;
                    if (Recomp.TakePendingResume(0x027EA45Cu)) goto L_4A;
                    if (Recomp.TakePendingResume(0x027EA464u)) goto L_4C;
                    if (Recomp.TakePendingResume(0x027EA46Cu)) goto L_4E;
                    if (Recomp.TakePendingResume(0x027EA474u)) goto L_50;
                    if (Recomp.TakePendingResume(0x027EA48Cu)) goto L_52;
                }
                // Charges the cycle cost of the entry block before the event check, so an event
                // that comes due during this block is handled before the body runs.
                Scheduler.Cycles += 38;
                Recomp.NoteBlock(ctx, 0x027EA364u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x027EA364u);
                }
                // Pushes R1–R5 and R14 as six words into a 24-byte frame, lowest address first: R1
                // at sp, R14 at sp+20. SP is committed only after all writes, and the epilogue
                // pops in the same order.
                uint __old_sp = ctx.R13;
                uint __new_sp = __old_sp - 24;
                Memory.Write32(__new_sp, ctx.R1);
                Memory.Write32(__new_sp + 4, ctx.R2);
                Memory.Write32(__new_sp + 8, ctx.R3);
                Memory.Write32(__new_sp + 12, ctx.R4);
                Memory.Write32(__new_sp + 16, ctx.R5);
                Memory.Write32(__new_sp + 20, ctx.R14);
                // Takes back part of the cost of six sequential stores starting at the new SP.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__new_sp, 6);
                ctx.R13 = __old_sp - 24;
                // R5 points two bytes into the frame, which is the upper half of the word holding
                // the saved R1. The first call gets it as its R2, and FUN_027E99B0 later gets it
                // as its R0. Anything stored through it lands in the word that the epilogue pops
                // into R1.
                ctx.R5 = ctx.R13 + 2;
                ctx.R0 = 54;
                ctx.R2 = ctx.R5;
                ctx.R1 = 6;
                Scheduler.Cycles += 22;
                // R14 gets the address right after the call. PushActiveCall records the same
                // value, so an unwind can be matched back to this exact label.
                ctx.R14 = 0x027EA37Cu;
                Recomp.PushActiveCall(0x027EA37Cu);
                Funcs.FUN_027F5840(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and does not resume at this call's return address,
                // the routine returns at once without running later steps, so the unwind passes on
                // to its own caller.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA37Cu)) return;
            L_C:
                Scheduler.Cycles += 20;
                // R4 = 2 is passed as R1 here. It also stays in R4 and is used again as the mask
                // base at L_1E and as the argument at L_26, until L_3C replaces it.
                ctx.R4 = 2;
                // This second call gets SP itself as its R2, so it addresses the halfword at the
                // bottom of the frame that L_1E reads back.
                ctx.R2 = ctx.R13;
                ctx.R1 = ctx.R4;
                ctx.R0 = 60;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA390u;
                Recomp.PushActiveCall(0x027EA390u);
                Funcs.FUN_027F5840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA390u)) return;
            L_1A:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA398u;
                Recomp.PushActiveCall(0x027EA398u);
                Funcs.FUN_027E99B0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA398u)) return;
            L_1C:
                Scheduler.Cycles += 8;
                ctx.R0 = 7;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3A0u;
                Recomp.PushActiveCall(0x027EA3A0u);
                Funcs.FUN_027E9A0C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3A0u)) return;
            L_1E:
                Scheduler.Cycles += 26;
                // Reads the halfword at sp, beside the one R5 points to.
                ctx.R1 = Loads.Halfword(ctx.R13);
                // With R4 still 2, this gives 32766 (0x7FFE), a mask that clears bit 0 and bit 15.
                // For example, a stored halfword 0x8003 becomes 0x0002.
                ctx.R0 = 32768 - ctx.R4;
                ctx.R0 = ctx.R1 & ctx.R0;
                // The shift pair zero-extends R0 to 16 bits. After the mask, the value already
                // fits, so this leaves it unchanged.
                ctx.R0 <<= 16;
                ctx.R0 >>= 16;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3B8u;
                Recomp.PushActiveCall(0x027EA3B8u);
                Funcs.FUN_027E9A3C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3B8u)) return;
            L_26:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3C0u;
                Recomp.PushActiveCall(0x027EA3C0u);
                Funcs.FUN_027E9A7C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3C0u)) return;
            L_28:
                Scheduler.Cycles += 12;
                // R5 becomes 0 here and is not set again in this routine. Every later call that
                // takes R5 as R0 or R1 gets this zero, provided the callees leave R5 as they found
                // it.
                ctx.R5 = 0;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3CCu;
                Recomp.PushActiveCall(0x027EA3CCu);
                Funcs.FUN_027E9AF8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3CCu)) return;
            L_2A:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3D4u;
                Recomp.PushActiveCall(0x027EA3D4u);
                Funcs.FUN_027E9B2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3D4u)) return;
            L_2C:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3DCu;
                Recomp.PushActiveCall(0x027EA3DCu);
                Funcs.FUN_027E9BE0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3DCu)) return;
            L_2E:
                Scheduler.Cycles += 10;
                // Passes the word stored in the literal pool at 0x027EA4A4 as the argument, not an
                // address inside it.
                ctx.R0 = Loads.Word(0x027EA4A4u);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3E4u;
                Recomp.PushActiveCall(0x027EA3E4u);
                Funcs.FUN_027E9C04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3E4u)) return;
            L_30:
                Scheduler.Cycles += 8;
                ctx.R0 = 500;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3ECu;
                Recomp.PushActiveCall(0x027EA3ECu);
                Funcs.FUN_027EA294(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3ECu)) return;
            L_32:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3F4u;
                Recomp.PushActiveCall(0x027EA3F4u);
                Funcs.FUN_027E9C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3F4u)) return;
            L_34:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA3FCu;
                Recomp.PushActiveCall(0x027EA3FCu);
                Funcs.FUN_027E9C98(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA3FCu)) return;
            L_36:
                Scheduler.Cycles += 8;
                ctx.R0 = 16;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA404u;
                Recomp.PushActiveCall(0x027EA404u);
                Funcs.FUN_027E9CD0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA404u)) return;
            L_38:
                Scheduler.Cycles += 14;
                // Passes a literal-pool word as R0 and zero (from R5) as R1.
                ctx.R0 = Loads.Word(0x027EA4A8u);
                ctx.R1 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA410u;
                Recomp.PushActiveCall(0x027EA410u);
                Funcs.FUN_027E9D08(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA410u)) return;
            L_3A:
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(0x027EA4ACu);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA418u;
                Recomp.PushActiveCall(0x027EA418u);
                Funcs.FUN_027E9DC0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA418u)) return;
            L_3C:
                Scheduler.Cycles += 12;
                // R4 = 1 is passed here and kept in R4. After the remaining calls it is the value
                // written as a halfword at L_52.
                ctx.R4 = 1;
                ctx.R0 = ctx.R4;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA424u;
                Recomp.PushActiveCall(0x027EA424u);
                Funcs.FUN_027E9DF0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA424u)) return;
            L_3E:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA42Cu;
                Recomp.PushActiveCall(0x027EA42Cu);
                Funcs.FUN_027E9EB0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA42Cu)) return;
            L_40:
                Scheduler.Cycles += 10;
                ctx.R0 = Loads.Word(0x027EA4B0u);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA434u;
                Recomp.PushActiveCall(0x027EA434u);
                Funcs.FUN_027EA728(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA434u)) return;
            L_42:
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R5;
                // The argument pair here is R0 = 0 (from R5) and R1 = 31.
                ctx.R1 = 31;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA440u;
                Recomp.PushActiveCall(0x027EA440u);
                Funcs.FUN_027E9ED4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA440u)) return;
            L_44:
                Scheduler.Cycles += 8;
                ctx.R0 = 5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA448u;
                Recomp.PushActiveCall(0x027EA448u);
                Funcs.FUN_027EA9BC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA448u)) return;
            L_46:
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R5;
                // Both argument registers get the zero from R5.
                ctx.R1 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA454u;
                Recomp.PushActiveCall(0x027EA454u);
                Funcs.FUN_027E9F80(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA454u)) return;
            L_48:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA45Cu;
                Recomp.PushActiveCall(0x027EA45Cu);
                Funcs.FUN_027E9F18(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA45Cu)) return;
            L_4A:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA464u;
                Recomp.PushActiveCall(0x027EA464u);
                Funcs.FUN_027EA04C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA464u)) return;
            L_4C:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA46Cu;
                Recomp.PushActiveCall(0x027EA46Cu);
                Funcs.FUN_027EA08C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA46Cu)) return;
            L_4E:
                Scheduler.Cycles += 8;
                ctx.R0 = ctx.R5;
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA474u;
                Recomp.PushActiveCall(0x027EA474u);
                Funcs.FUN_027EA0DC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA474u)) return;
            L_50:
                Scheduler.Cycles += 32;
                // R1 gets a pointer from the literal pool. The same halfword is then read three
                // times into R2, R0 and R1.
                ctx.R1 = Loads.Word(0x027EA4B4u);
                ctx.R2 = Loads.Halfword(ctx.R1);
                ctx.R0 = Loads.Halfword(ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R1);
                // Combines two reads of the same address as low + (high << 8). If all three reads
                // return v, the result is v * 257. For example, v = 0x34 gives 0x3434, and v =
                // 0x100 gives 0x10100, which is wider than 16 bits because nothing masks it. The
                // third read is left in R1 as a second argument.
                ctx.R0 = ctx.R2 + (ctx.R0 << 8);
                Scheduler.Cycles += 22;
                ctx.R14 = 0x027EA48Cu;
                Recomp.PushActiveCall(0x027EA48Cu);
                Funcs.FUN_027EB8B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA48Cu)) return;
            L_52:
                Scheduler.Cycles += 44;
                // Loads two levels through memory: first a pointer from the literal pool, then the
                // word it points to. That word is the base of the block written below.
                ctx.R0 = Loads.Word(0x027EA4B8u);
                ctx.R0 = Loads.Word(ctx.R0);
                // The halfword goes to base + 768 + 88 = base + 856. With a base of 0x02380000,
                // that is 0x02380358. The value written is the low 16 bits of R4, which is 1 at
                // this point.
                ctx.R0 = ctx.R0 + 768;
                Memory.Write16(ctx.R0 + 88, (ushort)ctx.R4);
                // Pops the six words in push order. R14 comes from the slot written on entry, and
                // R1 comes from the frame word that may have been overwritten through the pointers
                // passed to the first calls.
                uint __epilogue_sp = ctx.R13;
                uint __restore_sp = __epilogue_sp;
                ctx.R1 = Memory.Read32(__restore_sp);
                ctx.R2 = Memory.Read32(__restore_sp + 4);
                ctx.R3 = Memory.Read32(__restore_sp + 8);
                ctx.R4 = Memory.Read32(__restore_sp + 12);
                ctx.R5 = Memory.Read32(__restore_sp + 16);
                ctx.R14 = Memory.Read32(__restore_sp + 20);
                // As in the prologue, part of the cost of six sequential accesses is refunded.
                // Then SP moves back up by the 24 bytes the prologue reserved.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__restore_sp, 6);
                ctx.R13 = __epilogue_sp + 24;
                uint __target_pc = ctx.R14;
                // Charges the branch cost. Bit 0 of the target marks whether the target is in
                // Thumb mode.
                Scheduler.Cycles += CPUTiming.JumpCycles(__target_pc, (__target_pc & 1) != 0);
                // A plain return happens only when the popped address, ignoring bit 0, equals the
                // address captured on entry. Any other target is treated as a jump somewhere else.
                if ((__target_pc & ~(uint)1) != __transfer_pc)
                {
                    // The unsigned subtraction wraps for targets below 0x027EA366, so one compare
                    // covers both bounds: only targets from 0x027EA366 up to 0x027EA4A3 are in
                    // range. For example, 0x027EA400 - 0x027EA366 = 0x9A, which is below 318, so
                    // it throws. 0x027EA300 wraps to a huge value and falls through.
                    if ((__target_pc & ~(uint)1) - 0x027EA366u < 318u)
                    {
                        throw Recomp.JumpError("FUN_027EA364", 0x027EA4A0u, __target_pc);
                    }
                    // Saves the popped return address before the indirect jump runs, since the
                    // jump may change R14. TailJump then gets both this address and the entry
                    // return address.
                    uint __tail_return = ctx.R14;

                    Recomp.IndirectJump(ctx, __target_pc);
                    Recomp.TailJump(ctx, __tail_return, __transfer_pc);
                }
                // Copies bit 0 of R14 into CPSR bit 5, the Thumb flag, leaving the other low-byte
                // bits as they were. A return address of 0x027EA5A1 sets the flag, and 0x027EA5A0
                // clears it.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
                return;
            }
        }
    }
}
