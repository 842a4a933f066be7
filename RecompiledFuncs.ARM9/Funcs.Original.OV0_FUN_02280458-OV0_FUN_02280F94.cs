/*
 * Runs a set of ARM routines against a shared register context, charging cycles to a shared
 * Scheduler and servicing due events at each block start. Six short routines each load a fixed odd
 * address into R3 and branch there. A branch to the caller's return address simply returns; a
 * target inside the routine's own range throws; any other target is dispatched through
 * IndirectJump then TailJump. One routine walks an address range in 32-byte steps, issuing three
 * coprocessor 15 writes per step; another sorts the top byte of R0 into a result of 0 to 3. Each
 * routine ends by copying bit 0 of R14 into CPSR bit 5, the Thumb state bit.
 */
global using RecompiledFuncs.ARM9;
global using static RecompiledFuncs.ARM9.Funcs.Original;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs 
{
    public static partial class Original 
    {
        // 0x02280458 - 0x02280460 (size: 0x8)
        public static void OV0_FUN_02280458(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280458);
            // Bit 0 of an ARM branch address selects Thumb state, so it is cleared here and at
            // every comparison; a target then matches the caller's return address in either mode.
            uint _parent_lr = ctx.R14 & ~1U;
            // The fetch cost is added before the event check below, so an event that falls due
            // inside this block is serviced at its start.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280440, 2, true);
            // 0x02280458 
            Recomp.NoteBlock(ctx, 0x02280458);
            // Events run only at block boundaries, when accumulated cycles reach the next
            // scheduled event, so registers are in a consistent state while they run.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280458);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228045C);
            // The value is odd, so the JumpCycles call below passes true and charges a Thumb-state
            // branch.
            ctx.R3 = 36176909;
            uint _jump_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
            // When the target equals the caller's return address, the branch is a plain return:
            // nothing is dispatched and control drops to the CPSR update.
            if ((_jump_target & ~1U) != _parent_lr) 
            {
                // The subtraction is unsigned, so a target below 0x0228045A wraps to a huge value
                // and passes. Only 0x0228045A through 0x0228045F throw, for example 0x0228045C
                // gives 2; those addresses lie inside this routine and are not valid branch
                // targets.
                if ((_jump_target & ~1U) - 0x0228045A <= 5) throw Recomp.JumpError(nameof(OV0_FUN_02280458), 0x0228045A, _jump_target);
                // R14 is read before IndirectJump runs, so TailJump receives the link value as it
                // stood at the branch.
                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _jump_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
            }
            // CPSR bit 5 is set from bit 0 of R14, so returning to an odd link address leaves the
            // CPU in Thumb state and an even one leaves it in ARM state.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
        // 0x02280460 - 0x02280468 (size: 0x8)
        public static void OV0_FUN_02280460(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280460);
            uint _parent_lr = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280460, 2, true);
            // 0x02280460 
            Recomp.NoteBlock(ctx, 0x02280460);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280460);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280464);
            // This follows the pattern of OV0_FUN_02280458 with a different odd target; the guard
            // below throws for 0x02280462 through 0x02280467.
            ctx.R3 = 36176677;
            uint _jump_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
            if ((_jump_target & ~1U) != _parent_lr) 
            {
                if ((_jump_target & ~1U) - 0x02280462 <= 5) throw Recomp.JumpError(nameof(OV0_FUN_02280460), 0x02280462, _jump_target);
                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _jump_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
        // 0x02280468 - 0x02280470 (size: 0x8)
        public static void OV0_FUN_02280468(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280468);
            uint _parent_lr = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280460, 2, true);
            // 0x02280468 
            Recomp.NoteBlock(ctx, 0x02280468);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280468);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228046C);
            // This also follows that pattern; only targets 0x0228046A through 0x0228046F throw.
            ctx.R3 = 36176729;
            uint _jump_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
            if ((_jump_target & ~1U) != _parent_lr) 
            {
                if ((_jump_target & ~1U) - 0x0228046A <= 5) throw Recomp.JumpError(nameof(OV0_FUN_02280468), 0x0228046A, _jump_target);
                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _jump_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
        // 0x02280470 - 0x02280478 (size: 0x8)
        public static void OV0_FUN_02280470(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280470);
            uint _parent_lr = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280460, 2, true);
            // 0x02280470 
            Recomp.NoteBlock(ctx, 0x02280470);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280470);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280474);
            // Only targets 0x02280472 through 0x02280477 throw here.
            ctx.R3 = 36176845;
            uint _jump_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
            if ((_jump_target & ~1U) != _parent_lr) 
            {
                if ((_jump_target & ~1U) - 0x02280472 <= 5) throw Recomp.JumpError(nameof(OV0_FUN_02280470), 0x02280472, _jump_target);
                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _jump_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
        // 0x02280478 - 0x02280480 (size: 0x8)
        public static void OV0_FUN_02280478(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280478);
            uint _parent_lr = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280460, 2, true);
            // 0x02280478 
            Recomp.NoteBlock(ctx, 0x02280478);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280478);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0228047C);
            // Only targets 0x0228047A through 0x0228047F throw here.
            ctx.R3 = 36176781;
            uint _jump_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
            if ((_jump_target & ~1U) != _parent_lr) 
            {
                if ((_jump_target & ~1U) - 0x0228047A <= 5) throw Recomp.JumpError(nameof(OV0_FUN_02280478), 0x0228047A, _jump_target);
                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _jump_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
        // 0x02280480 - 0x02280488 (size: 0x8)
        public static void OV0_FUN_02280480(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280480);
            uint _parent_lr = ctx.R14 & ~1U;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02280480, 2, true);
            // 0x02280480 
            Recomp.NoteBlock(ctx, 0x02280480);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280480);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02280484);
            // The target matches the one in OV0_FUN_02280458; only 0x02280482 through 0x02280487
            // throw.
            ctx.R3 = 36176909;
            uint _jump_target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_jump_target, (_jump_target & 1) != 0);
            if ((_jump_target & ~1U) != _parent_lr) 
            {
                if ((_jump_target & ~1U) - 0x02280482 <= 5) throw Recomp.JumpError(nameof(OV0_FUN_02280480), 0x02280482, _jump_target);
                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _jump_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
        // 0x02280F6C - 0x02280F94 (size: 0x28)
        public static void OV0_FUN_02280F6C(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280F6C);
            uint _parent_lr = ctx.R14 & ~1U;
            // The setup block is skipped only when a resume is pending and TakePendingResume
            // accepts 0x02280F78. The loop then continues from R0, R1 and R12 as they stand.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02280F78)) 
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280F60, 3, false);
                // 0x02280F6C 
                Recomp.NoteBlock(ctx, 0x02280F6C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280F6C);
                // 0x02280F70 
                // adds r1, r0, r1
                ctx.R1 = ctx.R1 + ctx.R0;
                // 0x02280F72 
                // mov r12, #0x0
                ctx.R12 = 0;
                // 0x02280F74 
                // bics r0, r0, #0x1f
                ctx.R0 = ctx.R0 & ~0x1FU;
            }
            while (true) 
            {
                // 0x02280F78 loop begins.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280F60, 2, false) + CPUTiming.FetchCycles(0x02280F80, 4, false);
                Recomp.NoteBlock(ctx, 0x02280F78);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280F78);
                // 0x02280F78 
                // mcr p15, #0, r0, c7, c5, #1
                CP15.Write(0, 7, 5, 1, ctx.R0);
                // 0x02280F7C 
                // mcr p15, #0, r12, c7, c10, #4
                CP15.Write(0, 7, 10, 4, ctx.R12);
                // 0x02280F80 
                // mcr p15, #0, r0, c7, c14, #1
                CP15.Write(0, 7, 14, 1, ctx.R0);
                // 0x02280F84 
                // adds r0, r0, #0x20
                ctx.R0 = ctx.R0 + 32;
                // 0x02280F88 
                // cmp r0, r1
                {
                    // The flags follow ARM subtraction; V marks signed overflow, so the blt test N
                    // != V is a signed R0 < R1 even across the sign boundary.
                    uint _left = ctx.R0; uint _right = ctx.R1; uint _result = _left - _right; ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _left >= _right; ctx.V = (int)((_left ^ _right) & (_left ^ _result)) < 0;
                }
                // 0x02280F8C 
                // blt #-0x14
                if (ctx.N != ctx.V) 
                {
                    // Only the branch cost is charged here; the enclosing while loop does the
                    // actual jump back.
                    Scheduler.Cycles += CPUTiming.JumpCycles(36179832, false);
                }
                else 
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02280F80, 1, false);
                    uint _return_target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_return_target, (_return_target & 1) != 0);
                    // Reaching the else branch means R0 has reached or passed R1, so the routine
                    // returns through R14 using the same parent check as the short routines.
                    if ((_return_target & ~1U) != _parent_lr) 
                    {
                        // A return aimed at the loop head restarts the loop rather than going
                        // through a dispatch.
                        if ((_return_target & ~1U) == 0x02280F78) continue;
                        // Targets 0x02280F6E through 0x02280F93 throw, because they lie inside
                        // this routine.
                        if ((_return_target & ~1U) - 0x02280F6E <= 37) throw Recomp.JumpError(nameof(OV0_FUN_02280F6C), 0x02280F90, _return_target);
                        uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _return_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
                    }
                    break;
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
        // 0x02280F94 - 0x02280FD4 (size: 0x40)
        public static void OV0_FUN_02280F94(RecompContext ctx) 
        {
            Recomp.NoteEntry(0x02280F94);
            uint _parent_lr = ctx.R14 & ~1U;
            // Resuming at 0x02280FC8 skips classification and goes straight to the block that
            // returns 0.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x02280FC8)) 
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280F80, 3, false) + CPUTiming.FetchCycles(0x02280FA0, 2, false);
                Recomp.NoteBlock(ctx, 0x02280F94);
                // The top byte of R0 goes into R1. If bits 1 to 3 of that byte do not equal 0b101,
                // the result is 0. Otherwise, a high nibble of 0xF gives 1, an odd byte gives 2
                // and an even byte gives 3. For example, R0=0xAB000000 gives 0xAB and then 2,
                // R0=0xFA000000 gives 1, and R0=0x12000000 gives 0.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02280F94);
                // lsrs r0, r0, #0x18
                ctx.R0 = ctx.R0 >> 24;
                // ands r1, r0, #0xff
                ctx.R1 = ctx.R0 & 255;
                // and r0, r1, #0xe
                ctx.R0 = ctx.R1 & 14;
                // cmp r0, #0xa
                {
                    uint _left = ctx.R0; uint _right = 10; uint _result = _left - _right; ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _left >= _right; ctx.V = (int)((_left ^ _right) & (_left ^ _result)) < 0;
                }
                // bne
                if (!ctx.Z) 
                {
                    // Only the branch cost is charged; the code falls through to the loop below,
                    // which sets R0 to 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02280FC8, false);
                }
                else 
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02280FA0, 4, false);
                    // and r0, r1, #0xf0
                    ctx.R0 = ctx.R1 & 240;
                    // cmp r0, #0xf0
                    {
                        uint _left = ctx.R0; uint _right = 240; uint _result = _left - _right; ctx.N = (int)_result < 0; ctx.Z = _result == 0; ctx.C = _left >= _right; ctx.V = (int)((_left ^ _right) & (_left ^ _result)) < 0;
                    }
                    // moveq r0, #0x1
                    if (ctx.Z) ctx.R0 = 1;
                    // beq
                    if (ctx.Z) 
                    {
                        // pop {pc}
                        uint _return_target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_return_target, (_return_target & 1) != 0);
                        // The routine returns here unless the target is 0x02280FC8 and differs
                        // from the parent. In that case it falls out of these blocks into the loop
                        // below, which overwrites R0 with 0.
                        if ((_return_target & ~1U) == _parent_lr || (_return_target & ~1U) != 0x02280FC8) 
                        {
                            if ((_return_target & ~1U) != _parent_lr) 
                            {
                                // Targets 0x02280F96 through 0x02280FCF lie inside this routine
                                // and throw.
                                if ((_return_target & ~1U) - 0x02280F96 <= 57) throw Recomp.JumpError(nameof(OV0_FUN_02280F94), 0x02280FB4, _return_target);
                                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _return_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
                            return;
                        }
                    }
                    else 
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x02280FA0, 2, false) + CPUTiming.FetchCycles(0x02280FC0, 2, false);
                        // tst r1, #0x1
                        {
                            // Only N and Z are updated; Z alone chooses between the results 2 and
                            // 3.
                            uint _result = ctx.R1 & 1; ctx.N = (int)_result < 0; ctx.Z = _result == 0;
                        }
                        // movne r0, #0x2
                        if (!ctx.Z) ctx.R0 = 2;
                        // moveq r0, #0x3
                        if (ctx.Z) ctx.R0 = 3;
                        // pop {pc}
                        uint _return_target = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(_return_target, (_return_target & 1) != 0);
                        if ((_return_target & ~1U) == _parent_lr || (_return_target & ~1U) != 0x02280FC8) 
                        {
                            if ((_return_target & ~1U) != _parent_lr) 
                            {
                                if ((_return_target & ~1U) - 0x02280F96 <= 57) throw Recomp.JumpError(nameof(OV0_FUN_02280F94), 0x02280FC4, _return_target);
                                uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _return_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
                            }
                            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
                            return;
                        }
                    }
                }
            }
            // Control enters here from the bne path, from a pending resume, or from a return aimed
            // at 0x02280FC8.
            while (true) 
            {
                // 0x02280FC8 loop begins.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02280FC0, 2, false);
                // mov r0, #0x0
                ctx.R0 = 0;
                // pop {pc}
                uint _return_target = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(_return_target, (_return_target & 1) != 0);
                if ((_return_target & ~1U) != _parent_lr) 
                {
                    // A return that targets this block's own address loops again and sets R0 to 0
                    // once more.
                    if ((_return_target & ~1U) == 0x02280FC8) continue;
                    if ((_return_target & ~1U) - 0x02280F96 <= 57) throw Recomp.JumpError(nameof(OV0_FUN_02280F94), 0x02280FCC, _return_target);
                    uint _ret_switch = ctx.R14; Recomp.IndirectJump(ctx, _return_target); Recomp.TailJump(ctx, _ret_switch, _parent_lr);
                }
                break;
            }
            // The caller resumes in the state encoded in bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)(1<<5))|((ctx.R14 & 1U) << 5), 255);
        }
    }
}
