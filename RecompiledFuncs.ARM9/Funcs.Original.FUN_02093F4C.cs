/*
 * Searches a grid of 16-bit positions for one that FUN_02093EE0 accepts. It returns 1 in R0 on the
 * first acceptance and 0 once the grid is exhausted. The caller passes R0, which goes unchanged to
 * every check, and R1, a pointer to two signed halfwords that shrink the grid. R2 points at a
 * two-halfword output that also serves as the loop counters, and R3 is the starting second
 * coordinate. Two nested loops run over the blocks: the outer one steps the first halfword up from
 * 0, and the inner one resets the second halfword to R3 and steps it, calling the check at each
 * position.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;


namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        // Translated from FUN_02093F4C (Thumb mode)
        public static void FUN_02093F4C(RecompContext ctx) {
            Recomp.NoteEntry(0x02093F4C);
            // The caller's return address without its Thumb bit; an exit whose popped LR matches
            // it is treated as an ordinary return to the caller.
            uint returnReset = ctx.R14 & ~1u;
            // Address of the basic block to run next; the switch below dispatches on it.
            uint block = 0x02093F4C;
            
            // When a suspended run is being resumed, the first listed block that Recomp accepts
            // becomes the start instead of the entry block, which is never a resume point here.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x02093F74)) block = 0x02093F74;
                else if (Recomp.TakePendingResume(0x02093F7A)) block = 0x02093F7A;
                else if (Recomp.TakePendingResume(0x02093F84)) block = 0x02093F84;
                else if (Recomp.TakePendingResume(0x02093F8C)) block = 0x02093F8C;
                else if (Recomp.TakePendingResume(0x02093F94)) block = 0x02093F94;
                else if (Recomp.TakePendingResume(0x02093FA4)) block = 0x02093FA4;
            }
            
            // Every case ends by continuing to another block, returning or throwing, so control
            // never falls out of the switch.
            while (true) {
                switch (block) {
                    case 0x02093F4C: {
                        // Entry block @ 02093F4C
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F40, 10, true) + CPUTiming.FetchCycles(0x02093F60, 10, true);
                        Recomp.NoteBlock(ctx, 0x02093F4C);
                        // Events are serviced only at the entry and at the heads of the two loop
                        // bodies (0x02093F74 and 0x02093F7A), so long searches still reach an
                        // event check on each pass.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x02093F4C);
                        }
                        {
                            // Emulates push {r1-r7, lr}: eight words are stored upward from SP-32
                            // with LR in the top slot, and the cycle count is reduced by
                            // SequentialSaving for the eight-word burst.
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
                        // SP now points at the saved R1 slot, and the writes below reuse the R1,
                        // R2 and R3 slots as locals: [SP+0] is the incoming R0, [SP+4] the
                        // incoming R3 (inner start) and [SP+8] the first-coordinate limit.
                        ctx.R13 -= 32;
                        Memory.Write32((ctx.R13) + 0, ctx.R0);
                        ctx.R5 = ctx.R1;
                        ctx.R0 = 0x000000;
                        ctx.R4 = ctx.R2;
                        // R0 is 0 here, so this reads the signed halfword at R1+0; R2 then holds
                        // 0xA0 (160), the base both limits are taken from.
                        ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                        ctx.R2 = 0x0000A0;
                        Memory.Write32((ctx.R13) + 4, ctx.R3);
                        // First limit is 160 minus the first halfword, cut to 16 bits and
                        // sign-extended by the shift pair. For example, 16 gives 144, so the first
                        // coordinate runs 0..143, while 200 gives -40 and the outer loop exits at
                        // once with 0.
                        ctx.R1 = ctx.R2 - ctx.R1;
                        ctx.R1 = ctx.R1 << 16;
                        ctx.R1 = (uint)((int)ctx.R1 >> 16);
                        Memory.Write32((ctx.R13) + 8, ctx.R1);
                        ctx.R1 = 0x000002;
                        ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                        // The outer counter starts at 0 before the loop; R6 keeps the address of
                        // the second halfword for the inner increment block.
                        Memory.Write16((ctx.R4) + 0, (ushort)ctx.R0);
                        ctx.R6 = ctx.R4 + 2;
                        // R7 holds the inner limit, 160 minus the second halfword and
                        // sign-extended the same way; unlike the outer limit it stays in a
                        // register.
                        ctx.R1 = ctx.R2 - ctx.R1;
                        ctx.R1 = ctx.R1 << 16;
                        ctx.R7 = (uint)((int)ctx.R1 >> 16);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02093FA4, true);
                        block = 0x02093FA4;
                        continue;
                    }

                    // Start of each outer pass: the second output halfword is reset to the
                    // incoming R3 kept at [SP+4], storing only its low 16 bits.
                    case 0x02093F74: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F60, 3, true);
                        Recomp.NoteBlock(ctx, 0x02093F74);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x02093F74);
                        }
                        ctx.R0 = Loads.Word((ctx.R13) + 4);
                        Memory.Write16((ctx.R4) + 2, (ushort)ctx.R0);
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F94, true);
                        block = 0x02093F94;
                        continue;
                    }

                    // Calls FUN_02093EE0 with R0 = the caller's R0 from [SP+0], R1 = the output
                    // pointer holding the current position and R2 = the incoming R1 pointer.
                    case 0x02093F7A: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F60, 3, true) + CPUTiming.FetchCycles(0x02093F80, 2, true);
                        Recomp.NoteBlock(ctx, 0x02093F7A);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) {
                            Recomp.HandleEvents(ctx, 0x02093F7A);
                        }
                        ctx.R0 = Loads.Word((ctx.R13) + 0);
                        ctx.R1 = ctx.R4;
                        // Emulates adds r2, r5, #0, a flag-setting copy of R5 into R2; with a zero
                        // addend C and V always come out clear.
                        uint lhs = ctx.R5;
                        uint rhs = 0;
                        uint sum = lhs + rhs;
                        ctx.N = (int)sum < 0;
                        ctx.Z = sum == 0;
                        ctx.C = sum < lhs;
                        ctx.V = (int)((lhs ^ sum) & (rhs ^ sum)) < 0;
                        ctx.R2 = sum;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x02093EE0, true);
                        // LR is set to the odd Thumb return address, and PushActiveCall records
                        // 0x02093F84 so an unwind can come back to that block. If unwinding is in
                        // progress and this frame is not where it resumes, the function returns
                        // without running more blocks.
                        ctx.R14 = 0x02093F85;
                        Recomp.PushActiveCall(0x02093F84);
                        Funcs.FUN_02093EE0(ctx);
                        Recomp.PopActiveCall();
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02093F84)) return;
                        block = 0x02093F84;
                        continue;
                    }

                    case 0x02093F84: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F80, 2, true);
                        // Tests the check's result: zero moves on to the next inner position,
                        // anything else ends the search.
                        uint lhs = ctx.R0;
                        uint rhs = 0;
                        uint diff = lhs - rhs;
                        ctx.Z = diff == 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.Z) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F8C, true);
                            block = 0x02093F8C;
                            continue;
                        }
                        // Accepted: R0 = 1 with N and Z set as movs would, then pop {r1-r7, pc}.
                        // R1-R3 come back holding the three locals instead of the caller's values,
                        // while R4-R7 are the caller's own.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093F80, 2, true);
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
                        // A popped address other than the caller's return is routed. The start of
                        // one of the five listed blocks continues there; any other address in
                        // 0x02093F4E-0x02093FB1, including the call return point 0x02093F84,
                        // raises JumpError. An address outside the function goes to IndirectJump
                        // and then TailJump, using the R14 seen before the jump.
                        if (target != returnReset) {
                            if (target == 0x02093F74 || target == 0x02093F7A || target == 0x02093F8C || target == 0x02093F94 || target == 0x02093FA4) {
                                block = target;
                                continue;
                            }
                            if (target >= 0x02093F4E && target <= 0x02093FB1) throw Recomp.JumpError(nameof(FUN_02093F4C), 0x02093F8A, new_lr);
                            uint oldR14 = ctx.R14;
                            Recomp.IndirectJump(ctx, new_lr);
                            Recomp.TailJump(ctx, oldR14, returnReset);
                        }
                        // CPSR bit 5 is the Thumb flag; it is taken from bit 0 of the return
                        // address before returning.
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((new_lr & 1u) << 5), 0xFF);
                        return;
                    }

                    // Inner step: increments the second output halfword through R6, the same
                    // address as R4+2. The store keeps 16 bits, so 0x7FFF + 1 reads back as -32768
                    // on the next signed load.
                    case 0x02093F8C: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F80, 4, true);
                        ctx.R0 = 0x000000;
                        ctx.R0 = Loads.SignedHalfword(ctx.R6 + ctx.R0);
                        ctx.R0 = ctx.R0 + 1;
                        Memory.Write16((ctx.R6) + 0, (ushort)ctx.R0);
                        block = 0x02093F94;
                        continue;
                    }

                    // Inner test: the inner loop continues while the second coordinate is below R7
                    // in a signed compare, which N != V encodes. Otherwise the first coordinate is
                    // incremented and control returns to the outer test.
                    case 0x02093F94: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F80, 4, true);
                        ctx.R0 = 0x000002;
                        ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        uint lhs = ctx.R0;
                        uint rhs = ctx.R7;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F7A, true);
                            block = 0x02093F7A;
                            continue;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093F80, 2, true) + CPUTiming.FetchCycles(0x02093FA0, 2, true);
                        ctx.R0 = 0x000000;
                        ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R0 = ctx.R0 + 1;
                        Memory.Write16((ctx.R4) + 0, (ushort)ctx.R0);
                        block = 0x02093FA4;
                        continue;
                    }

                    // Outer test: the first coordinate is compared signed with the limit at
                    // [SP+8]. While it is lower a new inner pass starts at 0x02093F74; otherwise
                    // the search ends with 0.
                    case 0x02093FA4: {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02093FA0, 5, true);
                        ctx.R0 = 0x000000;
                        ctx.R1 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                        ctx.R0 = Loads.Word((ctx.R13) + 8);
                        uint lhs = ctx.R1;
                        uint rhs = ctx.R0;
                        uint diff = lhs - rhs;
                        ctx.N = (int)diff < 0;
                        ctx.C = lhs >= rhs;
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ diff)) < 0;
                        if (ctx.N != ctx.V) {
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x02093F74, true);
                            block = 0x02093F74;
                            continue;
                        }
                        // Grid exhausted: R0 = 0, followed by the same pop-and-route sequence as
                        // the accepted exit.
                        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x02093FA0, 2, true);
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
                            if (target == 0x02093F74 || target == 0x02093F7A || target == 0x02093F8C || target == 0x02093F94 || target == 0x02093FA4) {
                                block = target;
                                continue;
                            }
                            if (target >= 0x02093F4E && target <= 0x02093FB1) throw Recomp.JumpError(nameof(FUN_02093F4C), 0x02093FB0, new_lr);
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
