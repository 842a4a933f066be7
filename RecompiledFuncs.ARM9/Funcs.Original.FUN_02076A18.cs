/*
 * Computes a total for the structure at R0 and returns it in R0, with R1 choosing how the parts
 * combine. Two loops walk 0x14-byte slots, 9 slots from +0x14 and 18 slots from +0xC8. For each
 * slot whose first halfword is nonzero, the slot's halfword at +0x12 is added into R4.
 * FUN_020769CC is then called on the same structure with R1 = 0. For R1 up to 3, a table jump then
 * picks how that result, R4 and the structure's halfword at +0x12 combine. R4–R6 and the return
 * address stay saved on the stack throughout.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_02076A18(RecompContext ctx)
        {
            Recomp.NoteEntry(0x02076A18u);
            // The entry return address is kept without its Thumb bit, so the exit can tell a plain
            // return from a jump.
            uint _saved_lr = ctx.R14 & ~1u;
            // After an unwind, execution re-enters at the matching label, skipping the prologue
            // and any register setup before it.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x02076A24u))
                    goto ALABEL_2076A24;
                if (Recomp.TakePendingResume(0x02076A34u))
                    goto ALABEL_2076A34;
                if (Recomp.TakePendingResume(0x02076A3Eu))
                    goto ALABEL_2076A3E;
                if (Recomp.TakePendingResume(0x02076A54u))
                    goto ALABEL_2076A54;
                if (Recomp.TakePendingResume(0x02076A62u))
                    goto ALABEL_2076A62;
                if (Recomp.TakePendingResume(0x02076A76u))
                    goto ALABEL_2076A76;
                if (Recomp.TakePendingResume(0x02076A7Cu))
                    goto ALABEL_2076A7C;
                if (Recomp.TakePendingResume(0x02076A80u))
                    goto ALABEL_2076A80;
                if (Recomp.TakePendingResume(0x02076A86u))
                    goto ALABEL_2076A86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A00u, 4, true) + CPUTiming.FetchCycles(0x02076A20u, 2, true);
            Recomp.NoteBlock(ctx, 0x02076A18u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02076A18u);
            // Saves R4, R5, R6 and R14 in the 16 bytes below R13; the exit reloads them in the
            // same order from the same place.
            var _base_1 = ctx.R13 - 0x00000010;
            Memory.Write32(_base_1 + 0x00000000, ctx.R4);

            Memory.Write32(_base_1 + 0x00000004, ctx.R5);

            Memory.Write32(_base_1 + 0x00000008, ctx.R6);

            Memory.Write32(_base_1 + 0x0000000C, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_base_1, 4, true);

            ctx.R13 = ctx.R13 - 0x00000010;

            // R5 holds the structure pointer and R6 the mode across the loops and the call, since
            // R0–R3 get reused; R4 is the running total.
            ctx.R5 = ctx.R0;

            ctx.R6 = ctx.R1;

            ctx.R4 = 0x00000000;

            ctx.R2 = 0x00000000;

            // R2 is the slot index and R3 the 0x14-byte slot stride for the first loop.
            ctx.R3 = 0x00000014;

ALABEL_2076A24:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A20u, 6, true);
            Recomp.NoteBlock(ctx, 0x02076A24u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02076A24u);

            ctx.R0 = ctx.R2;

            // Slot i is checked at R5 + i * 0x14 + 0x14, so i = 0 checks +0x14 and i = 8 checks
            // +0xB4; its value lies 0x12 further on, at +0x26 for i = 0.
            ctx.R0 = ctx.R3 * ctx.R0;

            ctx.R1 = ctx.R5 + ctx.R0;

            ctx.R0 = Loads.Halfword(ctx.R1 + 0x00000014);

            ctx.Z = ctx.R0 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076A34u, true);
                goto ALABEL_2076A34;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A20u, 2, true);

            ctx.R0 = Loads.Halfword(ctx.R1 + 0x00000026);

            ctx.R4 = ctx.R4 + ctx.R0;

ALABEL_2076A34:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A20u, 3, true);

            ctx.R2 = ctx.R2 + 0x00000001;

            // N != V after subtracting 9 is a signed less-than, so the loop runs for i = 0 through
            // 8, nine passes.
            uint _difference = ctx.R2 - 0x00000009;
            ctx.N = ((int)_difference) < 0x00000000;
            ctx.V = ((ctx.R2 ^ 0x00000009u) & (ctx.R2 ^ _difference)) >> 31 == 1;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076A24u, true);
                goto ALABEL_2076A24;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A20u, 2, true);

            ctx.R1 = 0x00000000;

            // The second loop restarts the index at 0 with the same stride.
            ctx.R3 = 0x00000014;

ALABEL_2076A3E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A20u, 1, true) + CPUTiming.FetchCycles(0x02076A40u, 6, true);
            Recomp.NoteBlock(ctx, 0x02076A3Eu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 0x02076A3Eu);

            ctx.R0 = ctx.R1;

            ctx.R0 = ctx.R3 * ctx.R0;

            ctx.R2 = ctx.R5 + ctx.R0;

            // Slot j is checked at R5 + j * 0x14 + 0xC8, from +0xC8 for j = 0 to +0x21C for j =
            // 17, and its value is read 0x12 further on at +0xDA.
            ctx.R2 = ctx.R2 + 0x000000C8;

            ctx.R2 = Loads.Halfword(ctx.R2);

            ctx.Z = ctx.R2 == 0x00000000;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076A54u, true);
                goto ALABEL_2076A54;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A40u, 4, true);

            ctx.R0 = ctx.R5 + ctx.R0;

            ctx.R0 = ctx.R0 + 0x000000DA;

            ctx.R0 = Loads.Halfword(ctx.R0);

            ctx.R4 = ctx.R4 + ctx.R0;

ALABEL_2076A54:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A40u, 3, true);

            ctx.R1 = ctx.R1 + 0x00000001;

            // A signed less-than 18 gives eighteen passes, so the last value read is at +0x22E.
            uint _difference_1 = ctx.R1 - 0x00000012;
            ctx.N = ((int)_difference_1) < 0x00000000;
            ctx.V = ((ctx.R1 ^ 0x00000012u) & (ctx.R1 ^ _difference_1)) >> 31 == 1;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076A3Eu, true);
                goto ALABEL_2076A3E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A40u, 3, true) + CPUTiming.FetchCycles(0x02076A60u, 1, true);

            // R0 again holds the structure pointer, and R1 = 0 makes FUN_020769CC add both of its
            // halfword pairs.
            uint _operand = ctx.R5;
            ctx.R0 = _operand + 0x00000000;
            ctx.C = ctx.R0 < _operand;
            ctx.V = ((_operand ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 == 1;

            ctx.R1 = 0x00000000;
            ctx.N = ((int)ctx.R1) < 0x00000000;
            ctx.Z = ctx.R1 == 0x00000000;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020769CCu, true);
            // R14 holds the Thumb return address for the call, and the active-call record lets an
            // unwind resume at the label below.
            ctx.R14 = 0x02076A63u;
            Recomp.PushActiveCall(0x02076A62u);
            Funcs.FUN_020769CC(ctx);
            Recomp.PopActiveCall();
            // If an unwind is running and does not resume here, the function returns at once and
            // the rest of the body is not run.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02076A62u))
                return;
ALABEL_2076A62:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A60u, 2, true);

            uint _difference_2 = ctx.R6 - 0x00000003;
            ctx.Z = _difference_2 == 0x00000000;
            // An unsigned higher-than-3 test skips the table, so any R1 above 3, including values
            // negative as signed, returns the loop total R4 as it is.
            ctx.C = ctx.R6 >= 0x00000003u;
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02076A86u, true);
                goto ALABEL_2076A86;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A60u, 6, true);

            ctx.R1 = ctx.R6;

            // The offset is a byte read from code memory at 0x02076A72 + R6 and added to
            // 0x02076A74; shifting left and then arithmetically right by 16 leaves that 0–255 byte
            // unchanged.
            ctx.R1 = ctx.R1 + 0x02076A6Cu;

            ctx.R1 = Memory.Read8(ctx.R1 + 0x00000006);

            ctx.R1 = ctx.R1 << 16;
            ctx.R1 = (uint)((int)ctx.R1 >> 16);
            uint _temp_pc_1 = 0x02076A74u + ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(_temp_pc_1, true);
            switch (_temp_pc_1 & ~1u)
            {
                case 0x02076A76u:
                    goto ALABEL_2076A76;
                case 0x02076A7Cu:
                    goto ALABEL_2076A7C;
                case 0x02076A80u:
                    goto ALABEL_2076A80;
                case 0x02076A86u:
                    goto ALABEL_2076A86;
            }
            // A table entry that lands anywhere but the four handled labels raises an error.
            throw Recomp.SwitchError(nameof(FUN_02076A18), 0x02076A70u, _temp_pc_1);

ALABEL_2076A76:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A60u, 3, true);

            // Adds the structure's halfword at +0x12 to the loop total; FUN_020769CC's result is
            // dropped.
            ctx.R0 = Loads.Halfword(ctx.R5 + 0x00000012);

            ctx.R4 = ctx.R4 + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076A86u, true);
            goto ALABEL_2076A86;

ALABEL_2076A7C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A60u, 2, true);

            // The result is FUN_020769CC's sum minus the loop total, which can go negative as a
            // signed value.
            ctx.R4 = ctx.R0 - ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02076A86u, true);
            goto ALABEL_2076A86;

ALABEL_2076A80:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02076A80u, 3, true);

            // The result is FUN_020769CC's sum minus the loop total minus the halfword at +0x12; a
            // sum of 50, a total of 20 and a halfword of 5 give 25.
            ctx.R1 = ctx.R0 - ctx.R4;

            ctx.R0 = Loads.Halfword(ctx.R5 + 0x00000012);

            ctx.R4 = ctx.R1 - ctx.R0;

            uint _temp_pc_2, _target;
ALABEL_2076A86:
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02076A80u, 2, true);

                // R4 becomes the return value in R0, and adding zero sets N and Z from it while
                // clearing C and V.
                uint _operand_1 = ctx.R4;
                ctx.R0 = _operand_1 + 0x00000000;
                ctx.N = ((int)ctx.R0) < 0x00000000;
                ctx.Z = ctx.R0 == 0x00000000;
                ctx.C = ctx.R0 < _operand_1;
                ctx.V = ((_operand_1 ^ ctx.R0) & (0x00000000u ^ ctx.R0)) >> 31 == 1;

                uint _stack = ctx.R13;

                // Restores R4–R6 and takes the return address from the 16-byte frame saved at
                // entry, then releases the frame.
                ctx.R4 = Memory.Read32(_stack + 0x00000000);

                ctx.R5 = Memory.Read32(_stack + 0x00000004);

                ctx.R6 = Memory.Read32(_stack + 0x00000008);

                _temp_pc_2 = Memory.Read32(_stack + 0x0000000C);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_stack, 4, false);

                ctx.R13 = _stack + 0x00000010;
                Scheduler.Cycles += CPUTiming.JumpCycles(_temp_pc_2, (_temp_pc_2 & 1u) != 0u);
                // Returning to the entry's caller ends the function, while a popped address inside
                // the body goes to its label instead.
                if ((_temp_pc_2 & ~1u) == _saved_lr)
                    goto ALABEL_Return;
                _target = _temp_pc_2 & ~1u;
                switch (_target)
                {
                    case 0x02076A24u:
                        goto ALABEL_2076A24;
                    case 0x02076A34u:
                        goto ALABEL_2076A34;
                    case 0x02076A3Eu:
                        goto ALABEL_2076A3E;
                    case 0x02076A54u:
                        goto ALABEL_2076A54;
                    case 0x02076A76u:
                        goto ALABEL_2076A76;
                    case 0x02076A7Cu:
                        goto ALABEL_2076A7C;
                    case 0x02076A80u:
                        goto ALABEL_2076A80;
                }
            } while (_target == 0x02076A86u);
            // Any other address inside this function's body raises an error; addresses outside go
            // through the indirect dispatcher.
            if ((_temp_pc_2 & ~1u) - 0x02076A1Au < 0x70u)
                throw Recomp.JumpError(nameof(FUN_02076A18), 0x02076A88u, _temp_pc_2);
            uint _saved_lr_temp_2 = ctx.R14;
            Recomp.IndirectJump(ctx, _temp_pc_2);
            Recomp.TailJump(ctx, _saved_lr_temp_2, _saved_lr);

// Thumb state on return follows bit 0 of the popped address rather than R14.
ALABEL_Return:
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((_temp_pc_2 & 1) << 5), 0xFF);
        }
    }
}
