/*
 * These functions are translated ARM7 code that runs on a RecompContext holding the guest
 * registers and flags. Each one records its entry, charges cycles to the shared Scheduler.Cycles
 * counter and runs pending events once that count reaches Scheduler.NextEvent, then repeats the
 * guest instructions' register, flag and memory effects. A return compares the jump target with
 * the caller's return address (bit 0 cleared): a match falls through to return, and any other
 * target is dispatched through IndirectJump followed by TailJump. Functions with nested calls can
 * re-enter at a recorded address after an unwind, skipping blocks that already ran.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Two-step stub: it reads a branch target from the word at 0x037FF3D8 and jumps to it,
            /// returning directly when that word equals the caller's return address.
            /// </summary>
            public static void FUN_037FF3D0(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF3D0);
                // Bit 0 is cleared so ARM and Thumb forms of one address compare equal; for
                // example, 0x02001235 and 0x02001234 both give 0x02001234.
                uint r14 = (ctx.R14 & 0xfffffffe);
                // A resume that is taken at 0x037FF3D4 skips the entry block, including its cycle
                // charge and event check, and starts at the load.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FF3D4))
                {
                    Scheduler.Cycles += (long)(2);
                    Recomp.NoteBlock(ctx, 0x037FF3D0);
                    // Cycles for the block are added before this test, so events run as soon as
                    // the total reaches the next event time.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x037FF3D0);
                    }
                    Scheduler.Cycles += (long)(4);
                }

                // A target of 0x037FF3D4 points back at the load itself, so the loop re-reads the
                // word and charges its cycles again on each pass.
                while (true)
                {
                    Scheduler.Cycles += (long)(4);
                    uint target = Loads.Word(0x037FF3D8);
                    Scheduler.Cycles += CPUTiming.JumpCycles(
                    target, false);
                    if ((target & 0xfffffffe) != r14)
                    {
                        if ((target & 0xfffffffe) == 0x037FF3D4)
                            continue;
                        // The unsigned subtraction tests 0x037FF3D2..0x037FF3D7 in one compare,
                        // which rejects jumps into the middle of this code. For example,
                        // 0x037FF3D6 gives 4 and throws, while 0x037FF3D0 wraps to 0xFFFFFFFE and
                        // is dispatched normally.
                        if ((target & 0xfffffffe) - 0x037FF3D2 < 6)
                            throw Recomp.JumpError("FUN_037FF3D0", 0x037FF3D4, target);
                        // R14 is captured before the jump, so TailJump receives the link value as
                        // it stood at the branch, together with the masked return address.
                        uint r14_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, r14_0, r14);
                    }
                    break;
                }
                // Bit 5 of CPSR is cleared and then set from bit 0 of R14. For example, a return
                // address ending in 1 sets the bit and one ending in 0 clears it.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((ctx.R14 & 0x00000001) << 5)), 0b11111111);
            }

            /// <summary>
            /// Same shape as FUN_037FF3D0, 12 bytes further on: the target comes from 0x037FF3E4,
            /// 0x037FF3E0 re-runs the load, and other targets inside the code throw.
            /// </summary>
            public static void FUN_037FF3DC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF3DC);
                uint r14 = (ctx.R14 & 0xfffffffe);
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x037FF3E0))
                {
                    Scheduler.Cycles += (long)(2);
                    Recomp.NoteBlock(ctx, 0x037FF3DC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x037FF3DC);
                    }
                    Scheduler.Cycles += (long)(4);
                }

                while (true)
                {
                    Scheduler.Cycles += (long)(4);
                    uint target = Loads.Word(0x037FF3E4);
                    Scheduler.Cycles += CPUTiming.JumpCycles(
                    target, false);
                    if ((target & 0xfffffffe) != r14)
                    {
                        if ((target & 0xfffffffe) == 0x037FF3E0)
                            continue;
                        // Rejects 0x037FF3DE..0x037FF3E3; for example, 0x037FF3E2 - 0x037FF3DE =
                        // 4.
                        if ((target & 0xfffffffe) - 0x037FF3DE < 6)
                            throw Recomp.JumpError("FUN_037FF3DC", 0x037FF3E0, target);
                        uint r14_0 = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, r14_0, r14);
                    }
                    break;
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((ctx.R14 & 0x00000001) << 5)), 0b11111111);
            }

            /// <summary>
            /// Saves R1-R5 and R14 in a 24-byte stack frame and calls FUN_037FEACC. It then builds
            /// arguments, calls FUN_037FEAD8, restores the frame and returns through the saved link
            /// word.
            /// </summary>
            public static void FUN_037FF3E8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF3E8);
                uint r14 = (ctx.R14 & 0xfffffffe);
                // Stage 0 runs everything, stage 1 resumes after the first call (0x037FF3EE) and
                // stage 2 after the second (0x037FF410). Later blocks test <=, so a stage-1 resume
                // also runs the final block.
                int resumeStage = 0;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x037FF3EE))
                    {
                        resumeStage = 1;
                    }
                    else if (Recomp.TakePendingResume(0x037FF410))
                    {
                        resumeStage = 2;
                    }
                }

                if (resumeStage == 0)
                {
                    Scheduler.Cycles += (long)(6);
                    Recomp.NoteBlock(ctx, 0x037FF3E8);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x037FF3E8);
                    }
                    // Six words are pushed below the stack pointer: R1 goes at the lowest address
                    // and R14 at offset 20. The load sequence at the end reads this frame back.
                    uint STM_tmp = ctx.R13;
                    uint STM_addr = STM_tmp - 24;
                    Memory.Write32((STM_addr + 0), ctx.R1);
                    Memory.Write32((STM_addr + 4), ctx.R2);
                    Memory.Write32((STM_addr + 8), ctx.R3);
                    Memory.Write32((STM_addr + 12), ctx.R4);
                    Memory.Write32((STM_addr + 16), ctx.R5);
                    Memory.Write32((STM_addr + 20), ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(STM_addr, 6);
                    ctx.R13 = STM_tmp - 24;
                    Scheduler.Cycles += (long)(4);
                    // The return address 0x037FF3EE is given with bit 0 set. The same address is
                    // recorded by PushActiveCall and checked by TryResumeAt.
                    ctx.R14 = 0x037FF3EF;
                    Recomp.PushActiveCall(0x037FF3EE);
                    Funcs.FUN_037FEACC(ctx);
                    Recomp.PopActiveCall();
                    // While unwinding, this frame returns at once unless 0x037FF3EE is the resume
                    // point; the stack frame is left in place.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF3EE))
                    {
                        return;
                    }
                }

                if (resumeStage <= 1)
                {
                    Scheduler.Cycles += (long)(40);
                    ctx.R2 = ctx.R0;
                    ctx.R0 = Loads.Word(0x037FF418);
                    ctx.R5 = (1);
                    // Offsets 0, 4 and 8 held the saved R1, R2 and R3. These stores replace them,
                    // and the final load reads these slots back.
                    Memory.Write32((ctx.R13 + 4), ctx.R0);
                    ctx.R4 = (0);
                    // R5 becomes 0x10000.
                    ctx.R5 = ctx.R5 << 16;
                    uint op_Subtraction_tmp = ctx.R2;
                    uint op_Subtraction_tmp_0 = ctx.R5;
                    uint op_Subtraction_res = op_Subtraction_tmp + op_Subtraction_tmp_0;
                    ctx.C = (op_Subtraction_res < op_Subtraction_tmp) ^ false;
                    ctx.R5 = op_Subtraction_res;
                    ctx.R12 = ctx.R1;
                    ctx.R2 = ctx.R12;
                    Memory.Write32((ctx.R13 + 8), ctx.R4);
                    ctx.R2 = ctx.R2 + ctx.R4 + (ctx.C ? 1u : 0u);
                    ctx.R3 = Loads.Word(0x037FF41C);
                    ctx.R0 = Loads.Word(0x037FF420);
                    // Adding zero copies R5 into R1 and sets N and Z from it, while C and V always
                    // end up clear.
                    uint AddARMSet_tmp = ctx.R5;
                    uint AddARMSet_tmp_0 = 0;
                    uint AddARMSet_res = AddARMSet_tmp + AddARMSet_tmp_0;
                    ctx.N = (AddARMSet_res & 0x80000000) != 0;
                    ctx.Z = AddARMSet_res == 0;
                    ctx.C = AddARMSet_res < AddARMSet_tmp;
                    ctx.V = (((AddARMSet_tmp ^ AddARMSet_res) & (AddARMSet_tmp_0 ^ AddARMSet_res)) & (1 << 31)) != 0;
                    ctx.R1 = AddARMSet_res;
                    Memory.Write32((ctx.R13 + 0), ctx.R4);
                    Scheduler.Cycles += (long)(4);
                    // Return address 0x037FF410 with bit 0 set, matching the address used for
                    // resume.
                    ctx.R14 = 0x037FF411;
                    Recomp.PushActiveCall(0x037FF410);
                    Funcs.FUN_037FEAD8(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x037FF410))
                    {
                        return;
                    }
                }

                // R1-R5 are read from sp..sp+16 and sp rises by 20. The word saved from R14 is
                // then popped separately into R3, which closes the 24-byte frame.
                Scheduler.Cycles += (long)(10);
                uint LDM_tmp = ctx.R13;
                uint LDM_addr = LDM_tmp;
                ctx.R1 = Memory.Read32(LDM_addr);
                ctx.R2 = Memory.Read32(LDM_addr + 4);
                ctx.R3 = Memory.Read32(LDM_addr + 8);
                ctx.R4 = Memory.Read32(LDM_addr + 12);
                ctx.R5 = Memory.Read32(LDM_addr + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(LDM_addr, 6 - 1);
                ctx.R13 = LDM_tmp + 20;
                uint LDM_tmp_0 = ctx.R13;
                uint LDM_addr_0 = LDM_tmp_0;
                ctx.R3 = Memory.Read32(LDM_addr_0);
                ctx.R13 = LDM_tmp_0 + 4;
                uint r3 = ctx.R3;
                // The return goes through R3, and its bit 0 tells JumpCycles whether the target is
                // Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                if ((r3 & 0xfffffffe) != r14)
                {
                    // Rejects targets 0x037FF3EA..0x037FF415, the 44 bytes after the entry point;
                    // the entry 0x037FF3E8 itself is still dispatched.
                    if ((r3 & 0xfffffffe) - 0x037FF3EA < 44)
                        throw Recomp.JumpError("FUN_037FF3E8", 0x037FF414, r3);
                    uint r14_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, r3);
                    Recomp.TailJump(ctx, r14_0, r14);
                }
                // Here CPSR bit 5 comes from R3's bit 0, not from R14.
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((r3 & 0x00000001) << 5)), 0b11111111);
            }

            /// <summary>
            /// Loads R0 and a branch target R3 from the words at 0x037FF42C and 0x037FF430. It then
            /// jumps through R3 with R14 unchanged, so the caller's return address carries through
            /// the jump.
            /// </summary>
            public static void FUN_037FF424(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF424);
                uint r14 = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += (long)(10);
                Recomp.NoteBlock(ctx, 0x037FF424);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF424);
                }
                ctx.R0 = Loads.Word(0x037FF42C);
                ctx.R3 = Loads.Word(0x037FF430);
                uint r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                if ((r3 & 0xfffffffe) != r14)
                {
                    // Rejects 0x037FF426..0x037FF429.
                    if ((r3 & 0xfffffffe) - 0x037FF426 < 4)
                        throw Recomp.JumpError("FUN_037FF424", 0x037FF428, r3);
                    uint r14_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, r3);
                    Recomp.TailJump(ctx, r14_0, r14);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((ctx.R14 & 0x00000001) << 5)), 0b11111111);
            }

            /// <summary>
            /// Like FUN_037FF424, but it also sets R1 = 2 and R2 = 0 before jumping through R3.
            /// </summary>
            public static void FUN_037FF434(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF434);
                uint r14 = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += (long)(14);
                Recomp.NoteBlock(ctx, 0x037FF434);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF434);
                }
                ctx.R0 = Loads.Word(0x037FF440);
                ctx.R3 = Loads.Word(0x037FF444);
                ctx.R1 = (2);
                // The shifted value is a constant zero, so N is cleared and Z set; C and V keep
                // their earlier values.
                uint UnknownShift_tmp = 0;
                ctx.N = (UnknownShift_tmp & 0x80000000) != 0;
                ctx.Z = UnknownShift_tmp == 0;
                ctx.R2 = UnknownShift_tmp;
                uint r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                if ((r3 & 0xfffffffe) != r14)
                {
                    // Rejects 0x037FF436..0x037FF43D, the code and literal words after the entry.
                    if ((r3 & 0xfffffffe) - 0x037FF436 < 8)
                        throw Recomp.JumpError("FUN_037FF434", 0x037FF43C, r3);
                    uint r14_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, r3);
                    Recomp.TailJump(ctx, r14_0, r14);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((ctx.R14 & 0x00000001) << 5)), 0b11111111);
            }

            /// <summary>
            /// Returns to R14 at once. No range check is needed because the target is the link
            /// value.
            /// </summary>
            public static void FUN_037FF448(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF448);
                uint r14 = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += (long)(2);
                Recomp.NoteBlock(ctx, 0x037FF448);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF448);
                }
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                // The target is read after event handling, while r14 was captured at entry, so
                // they differ only if R14 changed in between.
                if ((target & 0xfffffffe) != r14)
                {
                    uint r14_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, r14_0, r14);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((ctx.R14 & 0x00000001) << 5)), 0b11111111);
            }

            /// <summary>
            /// Same body as FUN_037FF448 at the next entry address.
            /// </summary>
            public static void FUN_037FF44C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF44C);
                uint r14 = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += (long)(2);
                Recomp.NoteBlock(ctx, 0x037FF44C);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF44C);
                }
                uint target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
                if ((target & 0xfffffffe) != r14)
                {
                    uint r14_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, r14_0, r14);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((ctx.R14 & 0x00000001) << 5)), 0b11111111);
            }

            /// <summary>
            /// Like FUN_037FF434, but with R1 = 1 and literals at 0x037FF45C and 0x037FF460.
            /// </summary>
            public static void FUN_037FF450(RecompContext ctx)
            {
                Recomp.NoteEntry(0x037FF450);
                uint r14 = (ctx.R14 & 0xfffffffe);
                Scheduler.Cycles += (long)(14);
                Recomp.NoteBlock(ctx, 0x037FF450);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x037FF450);
                }
                ctx.R0 = Loads.Word(0x037FF45C);
                ctx.R3 = Loads.Word(0x037FF460);
                ctx.R1 = (1);
                uint UnknownShift_tmp_0 = 0;
                ctx.N = (UnknownShift_tmp_0 & 0x80000000) != 0;
                ctx.Z = UnknownShift_tmp_0 == 0;
                ctx.R2 = UnknownShift_tmp_0;
                uint r3 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(r3, (r3 & 1) != 0);
                if ((r3 & 0xfffffffe) != r14)
                {
                    // Rejects 0x037FF452..0x037FF459.
                    if ((r3 & 0xfffffffe) - 0x037FF452 < 8)
                        throw Recomp.JumpError("FUN_037FF450", 0x037FF458, r3);
                    uint r14_0 = ctx.R14;
                    Recomp.IndirectJump(ctx, r3);
                    Recomp.TailJump(ctx, r14_0, r14);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xffffffdf | (((ctx.R14 & 0x00000001) << 5)), 0b11111111);
            }
        }
    }
}
