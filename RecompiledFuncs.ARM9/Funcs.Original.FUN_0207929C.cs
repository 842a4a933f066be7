namespace RecompiledFuncs.ARM9;

using global::System;
using global::System.Runtime.CompilerServices;
using global::LibRecomp;
using global::LibRecomp.ARM9;
using global::NTRModern.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Recompiled from 0207929c to 020792bc. Calling conventions: inputs = [], return value = none, callee-saved = [r3 r4 r5 r14].
        /// Blocks can only be entered via: jumps, calls, returns, or <c>FailResume</c>.
        /// </summary>
        public static void FUN_0207929C(RecompContext ctx)
        {
            // Writes 1 to offset 16 of entries 0 through 29 of the same 48-byte table that
            // FUN_02079280 indexes. The last write lands at base + 29*48 + 16 = base + 1408.
            Recomp.NoteEntry(34050716);
            uint _initialReturnAddress = ctx.R14 & ~1u;

            // Automatic resume dispatch for FailResume / longjmp landings.
            if (Recomp.HasPendingResume && Recomp.TakePendingResume(34050726))
            {
                // Resuming at the loop head needs R0 = 48, R1 = 35250688, R4 = 1 and R5 holding
                // the next index.
                goto loc_020792A6;
            }

            // push       {r3, r4, r5, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(34050688, 2, true) + CPUTiming.FetchCycles(34050720, 3, true);
            Recomp.NoteBlock(ctx, 34050716);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050716);

            ctx.R13 -= 16;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Memory.Write32(ctx.R13 + 0x8, ctx.R5);
            Memory.Write32(ctx.R13 + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050744);
            ctx.R1 = 35250688;
            // movs       r5, #0x0
            ctx.R5 = 0;

            // movs       r4, #0x1
            ctx.R4 = 1;

            // movs       r0, #0x30
            ctx.R0 = 48;

        loc_020792A6:
            while (true)
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34050720, 8, true);
                // Events are polled on every pass, so they can run between stores, and the table
                // base is read again each pass rather than once.
                Recomp.NoteBlock(ctx, 34050726);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050726);
                // mov        r2, r5
                ctx.R2 = ctx.R5;

                // ldr        r3, [r1, #0x0]
                ctx.R3 = Loads.Word(ctx.R1);
                // muls       r2, r0
                { uint r_mul = (uint)ctx.R0 * (uint)ctx.R2; ctx.R2 = r_mul; }
                // adds       r2, r3, r2
                { uint r_add_other = (uint)ctx.R3; uint r_add_op1 = (uint)ctx.R2; uint r_add_result = r_add_other + r_add_op1; ctx.R2 = (uint)r_add_result; }
                // adds       r5, r5, #0x1
                ctx.R5 += 1;
                // str        r4, [r2, #0x10]
                Memory.Write32(ctx.R2 + 16, ctx.R4);
                // cmp        r5, #0x1e
                uint r_op_cmp = (uint)ctx.R5; uint r_op_cmp_2 = (uint)30; uint r_rm_cmp_tmp = r_op_cmp - r_op_cmp_2;
                ctx.N = (int)r_rm_cmp_tmp < 0;
                ctx.Z = r_rm_cmp_tmp == 0;
                ctx.C = (uint)r_op_cmp >= r_op_cmp_2;
                ctx.V = (int)(((r_op_cmp ^ r_op_cmp_2) & (r_op_cmp ^ r_rm_cmp_tmp))) < 0;

                // N != V means signed R5 < 30. R5 is incremented after the index is used, so the
                // body runs 30 times.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34050726, true);
                    continue;
                }
                // pop        {r3, r4, r5, r15}
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050720, 1, true);
                { uint r_sp = ctx.R13; uint r_sp_local_11 = r_sp; ctx.R3 = Memory.Read32(r_sp_local_11 + 0x0); ctx.R4 = Memory.Read32(r_sp_local_11 + 0x4); ctx.R5 = Memory.Read32(r_sp_local_11 + 0x8); { uint r_sp_load15 = r_sp_local_11 + 0xC; uint r_pc = Memory.Read32(r_sp_load15); Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false); ctx.R13 += 16; Scheduler.Cycles += CPUTiming.JumpCycles(r_pc, (r_pc & 1) != 0); if ((r_pc & ~1u) != _initialReturnAddress) { uint r_pc_arg = r_pc & ~1u; if (r_pc_arg == 34050726) continue; if (r_pc_arg >= 34050718 && r_pc_arg < 34050748) throw Recomp.JumpError("FUN_0207929C", 34050742, r_pc); var r_pc_tmp = ctx.R14; Recomp.IndirectJump(ctx, r_pc); Recomp.TailJump(ctx, r_pc_tmp, _initialReturnAddress); } } }

                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & 1) << 5, 0xFF);
                return;
            }
        }
    }
}
