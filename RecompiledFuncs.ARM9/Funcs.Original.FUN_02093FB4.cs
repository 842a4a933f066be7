/*
 * Makes up to 100 attempts to build a position that FUN_02093EE0 accepts, returning 1 in R0 on the
 * first acceptance and 0 after the hundredth refusal. R1 points at two signed halfwords that are
 * subtracted from 160 to form two bounds, R2 points at a two-halfword output, R3 offsets the
 * second coordinate, and R0 goes unchanged to every check. Each attempt passes each bound to
 * FUN_02034920 and stores the results as the position, the second one plus R3. The check then
 * receives the output pointer in R1 and the incoming R1 pointer in R2. The attempt counter lives
 * in R4, and the bounds and R0 are kept in stack slots.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        // Translated from FUN_02093FB4 (Thumb mode)
        public static void FUN_02093FB4(RecompContext ctx) {
            Recomp.NoteEntry(0x02093FB4);
            // The caller's return address without its Thumb bit; a popped LR equal to it means an
            // ordinary return.
            uint returnReset = ctx.R14 & ~1u;
            uint block = 0x02093FB4;
            
            // Resumption may start at any attempt block, including the return points after the
            // three calls; the entry block is not among them.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02093FE4)) block = 0x02093FE4;
                else if (Recomp.TakePendingResume(0x02093FEA)) block = 0x02093FEA;
                else if (Recomp.TakePendingResume(0x02093FF2)) block = 0x02093FF2;
                else if (Recomp.TakePendingResume(0x02094000)) block = 0x02094000;
                else if (Recomp.TakePendingResume(0x02094008)) block = 0x02094008;
                else if (Recomp.TakePendingResume(0x0209400A)) block = 0x0209400A;
            }
            
            while (true) {
                switch (block) {
                    case 0x02093FB4: {
                        // Entry block @ 02093FB4
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093FA0, 6, true) + CPUTiming.FetchCycles(0x02093FC0, 16, true) + CPUTiming.FetchCycles(0x02093FE0, 2, true);
                        Recomp.NoteBlock(ctx, 0x02093FB4);
                        // Events are serviced only at the entry and at the start of each attempt
                        // (0x02093FE4).
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x02093FB4);
                        }
                        {
                            // Emulates push {r1-r7, lr}: eight words are stored upward from SP-32,
                            // with LR in the top slot.
                            uint value = (ctx.R13);
                            uint address = value - 32;
                            Memory.Write32(address + 0, ctx.R1);
                            Memory.Write32(address + 4, ctx.R2);
                            Memory.Write32(address + 8, ctx.R3);
                            Memory.Write32(address + 12, ctx.R4);
                            Memory.Write32(address + 16, ctx.R5);
                            Memory.Write32(address + 20, ctx.R6);
                            Memory.Write32(address + 24, ctx.R7);
                            Memory.Write32(address + 28, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 8, true);
                        }
                        // The saved R1-R3 slots are reused as locals: [SP+0] is the incoming R0,
                        // [SP+4] the second bound and [SP+8] the first bound. R4 starts at 0 as
                        // the attempt counter and also serves as the zero index for the first
                        // read.
                        ctx.R13 -= 32;
                        ctx.R5 = ctx.R1;
                        ctx.R4 = 0x000000;
                        ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                        Memory.Write32((ctx.R13) + 0, ctx.R0);
                        ctx.R0 = 0x0000A0;
                        // First bound is 160 minus the first halfword, sign-extended and then
                        // zero-extended to 16 bits, so it always lies in 0..65535. For example, 16
                        // gives 144, while 200 gives -40, which becomes 0xFFD8 (65496).
                        ctx.R1 = ctx.R0 - ctx.R1;
                        ctx.R1 = ctx.R1 << 16;
                        ctx.R1 = (uint)((int)ctx.R1 >> 16);
                        ctx.R1 = ctx.R1 << 16;
                        ctx.R1 = ctx.R1 >> 16;
                        Memory.Write32((ctx.R13) + 8, ctx.R1);
                        ctx.R1 = 0x000002;
                        ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                        // R7 and R6 keep the incoming R3 and the output pointer across the calls
                        // below.
                        ctx.R7 = ctx.R3;
                        ctx.R6 = ctx.R2;
                        // Second bound is 160 minus the second halfword minus R3, clamped to 16
                        // bits the same way. For example, a second halfword of 16 and R3 of 8 give
                        // 136, and the stored second coordinate is later 8 plus the call's result.
                        ctx.R0 = ctx.R0 - ctx.R1;
                        ctx.R0 = ctx.R0 - ctx.R7;
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = (uint)((int)ctx.R0 >> 16);
                        ctx.R0 = ctx.R0 << 16;
                        ctx.R0 = ctx.R0 >> 16;
                        Memory.Write32((ctx.R13) + 4, ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0209400A, true);
                        // Control enters at the counter test; since R4 is 0 there, at least one
                        // attempt always runs.
                        block = 0x0209400A;
                        continue;
                    }

                    case 0x02093FE4: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093FE0, 3, true);
                        Recomp.NoteBlock(ctx, 0x02093FE4);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x02093FE4);
                        }
                        // The first bound from [SP+8] goes to FUN_02034920 in R0; the R0 it
                        // returns becomes the first output halfword in the next block.
                        ctx.R0 = Loads.Word((ctx.R13) + 8);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                        ctx.R14 = 0x02093FEB;
                        Recomp.PushActiveCall(0x02093FEA);
                        Funcs.FUN_02034920(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093FEA)) return;
                        block = 0x02093FEA;
                        continue;
                    }

                    case 0x02093FEA: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093FE0, 4, true);
                        // Only the low 16 bits of the first result are stored, and the second
                        // bound is then loaded for the second call.
                        Memory.Write16((ctx.R6) + 0, (ushort)ctx.R0);
                        ctx.R0 = Loads.Word((ctx.R13) + 4);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                        ctx.R14 = 0x02093FF3;
                        Recomp.PushActiveCall(0x02093FF2);
                        Funcs.FUN_02034920(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093FF2)) return;
                        block = 0x02093FF2;
                        continue;
                    }

                    case 0x02093FF2: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093FE0, 7, true);
                        // Second coordinate is R3 plus the second result, cut to 16 bits by the
                        // store.
                        ctx.R0 = ctx.R7 + ctx.R0;
                        Memory.Write16((ctx.R6) + 2, (ushort)ctx.R0);
                        // Check arguments: R0 = the caller's R0 from [SP+0], R1 = the output
                        // pointer, and R2 = the incoming R1 pointer copied by the flag-setting
                        // adds below.
                        ctx.R0 = Loads.Word((ctx.R13) + 0);
                        ctx.R1 = ctx.R6;
                        uint lhs = ctx.R5;
                        uint rhs = 0;
                        // With a zero addend this adds leaves C and V clear and sets N and Z from
                        // R5.
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R2 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EE0, true);
                        // The odd LR marks a Thumb return, and 0x02094000 is recorded so an unwind
                        // can resume there; otherwise an unwinding frame returns at once.
                        ctx.R14 = 0x02094001;
                        Recomp.PushActiveCall(0x02094000);
                        Funcs.FUN_02093EE0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02094000)) return;
                        block = 0x02094000;
                        continue;
                    }

                    case 0x02094000: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02094000, 2, true);
                        // A zero result means refused and moves to the next attempt; any other
                        // value ends with R0 = 1.
                        uint lhs = ctx.R0;
                        uint rhs = 0;
                        uint diff = lhs - rhs;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02094008, true);
                            block = 0x02094008;
                            continue;
                        }
                        // Accepted: R0 = 1, then pop {r1-r7, pc}. R1 receives the incoming R0, R2
                        // the second bound and R3 the first bound, while R4-R7 are the caller's.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02094000, 2, true);
                        ctx.R0 = 0x000001;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        uint base_value = ctx.R13;
                        uint offset_addr = base_value;
                        ctx.R1 = Memory.Read32(offset_addr);
                        ctx.R2 = Memory.Read32(offset_addr + 4);
                        ctx.R3 = Memory.Read32(offset_addr + 8);
                        ctx.R4 = Memory.Read32(offset_addr + 12);
                        ctx.R5 = Memory.Read32(offset_addr + 16);
                        ctx.R6 = Memory.Read32(offset_addr + 20);
                        ctx.R7 = Memory.Read32(offset_addr + 24);
                        uint new_lr = Memory.Read32(offset_addr + 28);
                        
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(offset_addr, 8, false);
                        ctx.R13 = base_value + 32;
                        Scheduler.Cycles += CPUTiming.JumpCycles(new_lr, (new_lr & 1) != 0);
                        uint target = new_lr & ~1u;
                        // Other popped addresses are routed. Listed blocks continue, and any other
                        // address in 0x02093FB6-0x02094011, such as the call return points
                        // 0x02093FEA, 0x02093FF2 and 0x02094000, raises JumpError. Outside
                        // addresses go through IndirectJump and TailJump.
                        if (target != returnReset) {
                            if (target == 0x02093FE4 || target == 0x02094008 || target == 0x0209400A) {
                                block = target;
                                continue;
                            }
                            if (target >= 0x02093FB6 && target <= 0x02094011) throw Recomp.JumpError(nameof(FUN_02093FB4), 0x02094006, new_lr);
                            uint oldR14 = ctx.R14;
                            Recomp.IndirectJump(ctx, new_lr);
                            Recomp.TailJump(ctx, oldR14, returnReset);
                        }
                        // CPSR bit 5 is the Thumb flag; it is taken from bit 0 of the return
                        // address before returning.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_lr & 1u) << 5), 0xFF);
                        return;
                    }

                    case 0x02094008: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02094000, 1, true);
                        // Next attempt: bumps the counter and goes back to the test.
                        ctx.R4 = ctx.R4 + 1;
                        block = 0x0209400A;
                        continue;
                    }

                    case 0x0209400A: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02094000, 2, true);
                        // Signed compare with 100 (0x64): counts 0 through 99 start another
                        // attempt, so the check runs at most 100 times. At 100 the function
                        // returns 0.
                        uint lhs = ctx.R4;
                        uint rhs = 0x00000064;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093FE4, true);
                            block = 0x02093FE4;
                            continue;
                        }
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02094000, 2, true);
                        // Attempts used up: R0 = 0, then the same pop-and-route sequence as the
                        // accepted exit.
                        ctx.R0 = 0x000000;
                        ctx.N = (int)ctx.R0 < 0;
                        ctx.Z = ctx.R0 == 0;
                        uint base_value = ctx.R13;
                        uint offset_addr = base_value;
                        ctx.R1 = Memory.Read32(offset_addr);
                        ctx.R2 = Memory.Read32(offset_addr + 4);
                        ctx.R3 = Memory.Read32(offset_addr + 8);
                        ctx.R4 = Memory.Read32(offset_addr + 12);
                        ctx.R5 = Memory.Read32(offset_addr + 16);
                        ctx.R6 = Memory.Read32(offset_addr + 20);
                        ctx.R7 = Memory.Read32(offset_addr + 24);
                        uint new_lr = Memory.Read32(offset_addr + 28);
                        
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(offset_addr, 8, false);
                        ctx.R13 = base_value + 32;
                        Scheduler.Cycles += CPUTiming.JumpCycles(new_lr, (new_lr & 1) != 0);
                        uint target = new_lr & ~1u;
                        if (target != returnReset) {
                            if (target == 0x02093FE4 || target == 0x02094008 || target == 0x0209400A) {
                                block = target;
                                continue;
                            }
                            if (target >= 0x02093FB6 && target <= 0x02094011) throw Recomp.JumpError(nameof(FUN_02093FB4), 0x02094010, new_lr);
                            uint oldR14 = ctx.R14;
                            Recomp.IndirectJump(ctx, new_lr);
                            Recomp.TailJump(ctx, oldR14, returnReset);
                        }
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_lr & 1u) << 5), 0xFF);
                        return;
                    }
                }
            }
        }
    }
}
