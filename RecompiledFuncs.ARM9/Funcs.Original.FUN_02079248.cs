/*
 * Compares the words at offsets 0x2C and 0x30 of a fixed block whose address stays in R4, and
 * returns at once when they are equal. Otherwise a word at offset 0x10 of a second fixed block
 * chooses the path. If it equals 10, 0x30 is copied into 0x2C and 1 is stored at 0x1C. For any
 * other value, FUN_020739E0 is called with R0, R1 and R2 zero, then R5 - 1 goes into 0x2C and R5
 * into 0x1C. FUN_02079280 reads offset 0x6C of the same block.
 */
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
        /// Recompiled from 02079248 to 02079280. Calling conventions: inputs = [], return value = none, callee-saved = [r3 r4 r5 r14].
        /// Function calls: <see cref="Funcs.FUN_020739E0"/>.
        /// Blocks can only be entered via: jumps, calls, returns, or <c>FailResume</c>.
        /// </summary>
        public static void FUN_02079248(RecompContext ctx)
        {
            Recomp.NoteEntry(34050632);
            uint _initialReturnAddress = ctx.R14 & ~1u;

            // Automatic resume dispatch for FailResume / longjmp landings.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34050660)) goto loc_02079264;
                if (Recomp.TakePendingResume(34050672)) goto loc_02079270;
                if (Recomp.TakePendingResume(34050678)) goto loc_02079276;
            }

            // push       {r3, r4, r5, r14}
            Scheduler.Cycles += CPUTiming.FetchCycles(34050624, 6, true);
            Recomp.NoteBlock(ctx, 34050632);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34050632);

            // 16-byte frame with R3 at +0, R4 at +4, R5 at +8 and R14 at +0xC; both pop sites read
            // these offsets back.
            ctx.R13 -= 16;
            Memory.Write32(ctx.R13, ctx.R3);
            Memory.Write32(ctx.R13 + 0x4, ctx.R4);
            Memory.Write32(ctx.R13 + 0x8, ctx.R5);
            Memory.Write32(ctx.R13 + 0xC, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050680);
            // R4 holds the block base for every later load and store and is restored from the
            // stack only at the pops.
            ctx.R4 = 35276784;
            // ldr        r1, [r4, #0x30]
            ctx.R1 = Loads.Word(ctx.R4 + 48);
            // ldr        r0, [r4, #0x2c]
            ctx.R0 = Loads.Word(ctx.R4 + 44);
            // Only Z is tested next: equal words at 0x2C and 0x30, e.g. both 7, mean nothing is
            // written.
            uint r_op_cmp = (uint)ctx.R0; uint r_op_cmp_2 = (uint)ctx.R1; uint r_rm_cmp_tmp = r_op_cmp - r_op_cmp_2;
            ctx.N = (int)r_rm_cmp_tmp < 0;
            ctx.Z = r_rm_cmp_tmp == 0;
            ctx.C = (uint)r_op_cmp >= r_op_cmp_2;
            ctx.V = (int)(((r_op_cmp ^ r_op_cmp_2) & (r_op_cmp ^ r_rm_cmp_tmp))) < 0;

            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34050678, true);
                goto loc_02079276;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34050624, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34050684);
            ctx.R0 = 34627672;
            // Word at offset 0x10 of a second fixed block; 10 selects the short path below and any
            // other value selects the call path.
            ctx.R0 = Loads.Word(ctx.R0 + 0x10);
            uint r_op_cmp_3 = (uint)ctx.R0; uint r_op_cmp_4 = (uint)10; uint r_rm_cmp_tmp_2 = r_op_cmp_3 - r_op_cmp_4;
            ctx.Z = r_rm_cmp_tmp_2 == 0;
            ctx.C = (uint)r_op_cmp_3 >= r_op_cmp_4;
            ctx.V = (int)(((r_op_cmp_3 ^ r_op_cmp_4) & (r_op_cmp_3 ^ r_rm_cmp_tmp_2))) < 0;

            // Any value other than 10 goes to the call path at loc_02079264.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34050660, true);
                goto loc_02079264;
            }
            // str        r1, [r4, #0x2c]
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050624, 2, true) + CPUTiming.FetchCycles(34050656, 2, true);
            // Short path: 0x2C takes the 0x30 value still in R1, so 7 and 9 leave 9 in both; then
            // 1 goes to 0x1C.
            Memory.Write32(ctx.R4 + 44, ctx.R1);
            // movs       r0, #0x1
            { var r_mov_tmp = (uint)1; ctx.N = (int)r_mov_tmp < 0; ctx.Z = r_mov_tmp == 0; ctx.R0 = (uint)r_mov_tmp; }
            // str        r0, [r4, #0x1c]
            Memory.Write32(ctx.R4 + 28, ctx.R0);
            // Holds the popped return address so the Thumb bit below comes from it rather than
            // from R14.
            uint r_pc_ret;
            // pop        {r3, r4, r5, r15}
            { uint r_sp = ctx.R13; uint r_sp_local_9 = r_sp; ctx.R3 = Memory.Read32(r_sp_local_9 + 0x0); ctx.R4 = Memory.Read32(r_sp_local_9 + 0x4); ctx.R5 = Memory.Read32(r_sp_local_9 + 0x8); { uint r_sp_load13 = r_sp_local_9 + 0xC; uint r_pc = Memory.Read32(r_sp_load13); r_pc_ret = r_pc; Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false); ctx.R13 += 16; Scheduler.Cycles += CPUTiming.JumpCycles(r_pc, (r_pc & 1) != 0); if ((r_pc & ~1u) != _initialReturnAddress) { uint r_pc_arg = r_pc & ~1u; if (r_pc_arg == 34050660) goto loc_02079264; if (r_pc_arg == 34050678) goto loc_02079276; if (r_pc_arg >= 34050634 && r_pc_arg < 34050688) throw Recomp.JumpError("FUN_02079248", 34050658, r_pc); var r_pc_tmp = ctx.R14; Recomp.IndirectJump(ctx, r_pc); Recomp.TailJump(ctx, r_pc_tmp, _initialReturnAddress); } } }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (r_pc_ret & 1) << 5, 0xFF);
            return;

        // Call path; also reached by a pending resume or by a popped return address that lands
        // here.
        loc_02079264:
            // movs       r0, #0x0
            Scheduler.Cycles += CPUTiming.FetchCycles(34050656, 6, true);
            // R0, R1 and R2 are cleared as the call's arguments, and R5 is cleared for the stores
            // after the call.
            ctx.R0 = 0;

            // movs       r1, #0x0
            ctx.R1 = 0;

            // movs       r2, #0x0
            ctx.R2 = 0;

            // movs       r5, #0x0
            { var r_mov_tmp = (uint)0; ctx.N = (int)r_mov_tmp < 0; ctx.Z = r_mov_tmp == 0; ctx.R5 = (uint)r_mov_tmp; }

            // bl         FUN_020739E0
            { uint r_return = 34050673; Scheduler.Cycles += CPUTiming.JumpCycles(34028000, true); ctx.R14 = r_return; Recomp.PushActiveCall(34050672); Funcs.FUN_020739E0(ctx); Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34050672)) return; }

        // If the call ends in an unwind that TryResumeAt does not accept here, the method returns
        // right after the call without popping its frame.
        loc_02079270:
            Scheduler.Cycles += CPUTiming.FetchCycles(34050656, 3, true);
            // R0 = R5 - 1; with R5 still 0 this is 0xFFFFFFFF, so 0x2C gets -1 and 0x1C gets 0.
            uint r_op_cmp_5 = (uint)ctx.R5; uint r_op_cmp_6 = (uint)1; uint r_rm_cmp_tmp_3 = r_op_cmp_5 - r_op_cmp_6;
            ctx.N = (int)r_rm_cmp_tmp_3 < 0;
            ctx.Z = r_rm_cmp_tmp_3 == 0;
            ctx.C = (uint)r_op_cmp_5 >= r_op_cmp_6;
            ctx.V = (int)(((r_op_cmp_5 ^ r_op_cmp_6) & (r_op_cmp_5 ^ r_rm_cmp_tmp_3))) < 0;
            ctx.R0 = (uint)r_rm_cmp_tmp_3;
            // str        r0, [r4, #0x2c]
            Memory.Write32(ctx.R4 + 44, ctx.R0);
            // str        r5, [r4, #0x1c]
            Memory.Write32(ctx.R4 + 28, ctx.R5);

        // Shared exit for the equal-words case and the call path.
        loc_02079276:
            do
            {
                // pop        {r3, r4, r5, r15}
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34050656, 1, true);
                uint r_pc;
                { uint r_sp = ctx.R13; uint r_sp_local_10 = r_sp; ctx.R3 = Memory.Read32(r_sp_local_10 + 0x0); ctx.R4 = Memory.Read32(r_sp_local_10 + 0x4); ctx.R5 = Memory.Read32(r_sp_local_10 + 0x8); { uint r_sp_load14 = r_sp_local_10 + 0xC; r_pc = Memory.Read32(r_sp_load14); Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13, 4, false); ctx.R13 += 16; Scheduler.Cycles += CPUTiming.JumpCycles(r_pc, (r_pc & 1) != 0); if ((r_pc & ~1u) != _initialReturnAddress) { uint r_pc_arg = r_pc & ~1u; if (r_pc_arg == 34050660) goto loc_02079264; if (r_pc_arg == 34050678) goto loc_02079276; if (r_pc_arg >= 34050634 && r_pc_arg < 34050688) throw Recomp.JumpError("FUN_02079248", 34050678, r_pc); var r_pc_tmp = ctx.R14; Recomp.IndirectJump(ctx, r_pc); Recomp.TailJump(ctx, r_pc_tmp, _initialReturnAddress); } } }
                // The CPSR Thumb bit follows bit 0 of the popped return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (r_pc & 1) << 5, 0xFF);
                return;
            } while (false);
        }
    }
}
