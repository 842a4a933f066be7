/*
 * Returns 1 or 0 in R0 from three fields of the object in R0, and consults FUN_02071F70 only as
 * the last step. A zero halfword at offset 0x44 returns 1 at once. Otherwise, a zero halfword at
 * 0x46 or a nonzero word at 0x48 returns 0. When neither holds, the result is 1 if FUN_02071F70
 * returns nonzero and 0 if it returns zero; for example, 0x44 = 5, 0x46 = 2 and 0x48 = 0 leave the
 * answer to FUN_02071F70. R3 and the return address sit in an 8-byte frame that both exit blocks
 * pop.
 */
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071F44(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(0x02071F44u);
            uint __fnReturn = ctx.R14 & ~1u;
            // A pending resume jumps to the label after the call or to one of the two exit blocks
            // and bypasses the prologue, so the frame pushed by the interrupted run must still be
            // at SP.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F64u))
                    goto L_02071F64;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F68u))
                    goto L_02071F68;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(0x02071F6Cu))
                    goto L_02071F6C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F40u, 6, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x02071F44u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x02071F44u);
            uint spad_02071F44 = ctx.R13;
            // R3 goes in the lower word and R14 in the word at SP-4, the layout both exit blocks
            // read back.
            uint spill_02071F44 = spad_02071F44 - 0x8;
            NTRModern.ARM9.Memory.Write32(spill_02071F44, ctx.R3);
            NTRModern.ARM9.Memory.Write32(spill_02071F44 + 4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_02071F44, 2, true);
            ctx.R13 = spad_02071F44 - 0x8;
            ctx.R1 = ctx.R0;
            // The field reads go through R1, so R0 keeps the object address for the later reads
            // and for FUN_02071F70.
            ctx.R1 = ctx.R1 + 0x44u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            uint field44 = ctx.R1;
            uint field44_b = 0x0u;
            uint field44_r = unchecked(field44 - field44_b);
            ctx.Z = field44_r == 0u;
            ctx.C = field44 >= field44_b;
            ctx.V = (int)((field44 ^ field44_b) & (field44 ^ field44_r)) < 0;
            // A zero at 0x44 goes straight to the exit that returns 1, and the other fields are
            // not read.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F68u, true);
                goto L_02071F68;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F40u, 5, true);
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 0x46u;
            ctx.R1 = LibRecomp.ARM9.Loads.Halfword(ctx.R1);
            uint field46 = ctx.R1;
            uint field46_b = 0x0u;
            uint field46_r = unchecked(field46 - field46_b);
            ctx.Z = field46_r == 0u;
            ctx.C = field46 >= field46_b;
            ctx.V = (int)((field46 ^ field46_b) & (field46 ^ field46_r)) < 0;
            // A zero at 0x46 goes to the exit that returns 0.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F6Cu, true);
                goto L_02071F6C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F40u, 3, true);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 0x48u);
            uint field48 = ctx.R1;
            uint field48_b = 0x0u;
            uint field48_r = unchecked(field48 - field48_b);
            ctx.N = (int)field48_r < 0;
            ctx.Z = field48_r == 0u;
            ctx.C = field48 >= field48_b;
            ctx.V = (int)((field48 ^ field48_b) & (field48 ^ field48_r)) < 0;
            // Any nonzero word at 0x48 also returns 0; only a zero word lets FUN_02071F70 decide.
            if (!ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F6Cu, true);
                goto L_02071F6C;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F60u, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F70u, true);
            // FUN_02071F70 receives the object, still in R0; the link value is 0x02071F64 with bit
            // 0 set.
            ctx.R14 = 0x02071F65u;
            LibRecomp.ARM9.Recomp.PushActiveCall(0x02071F64u);
            Funcs.FUN_02071F70(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // An unwind that is not resumed at 0x02071F64 ends this method early.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x02071F64u))
                return;
            L_02071F64:;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F60u, 2, true);
            uint cmp_02071F64 = ctx.R0;
            uint rhs_02071F64 = 0x0u;
            uint r_02071F64 = unchecked(cmp_02071F64 - rhs_02071F64);
            ctx.Z = r_02071F64 == 0u;
            ctx.C = cmp_02071F64 >= rhs_02071F64;
            ctx.V = (int)((cmp_02071F64 ^ rhs_02071F64) & (cmp_02071F64 ^ r_02071F64)) < 0;
            // A zero result from FUN_02071F70 selects the return-0 exit, and a nonzero one falls
            // into the return-1 exit below.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(0x02071F6Cu, true);
                goto L_02071F6C;
            }
            L_02071F68:;
            NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F60u, 2, true);
            // The flags are set the way a move of 1 sets them, with N and Z both clear.
            ctx.R0 = 0x1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            // R3 and the return target are popped and SP is raised by 8, which undoes the
            // prologue.
            uint spad_02071F68 = ctx.R13;
            uint spill_02071F68 = spad_02071F68;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(spill_02071F68 + 0);
            uint spload_02071F68 = NTRModern.ARM9.Memory.Read32(spill_02071F68 + 4);
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_02071F68, 2, false);
            ctx.R13 = spad_02071F68 + 0x8;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spload_02071F68, (spload_02071F68 & 1u) != 0u);
            // A popped target other than the caller's return is followed to this method's own exit
            // labels where it matches one; otherwise it must lie outside 0x02071F46 to 0x02071F6F,
            // or a jump error is thrown.
            if ((spload_02071F68 & ~1u) != __fnReturn)
            {
                switch (spload_02071F68 & ~1u)
                {
                    case 0x02071F68u:
                        goto L_02071F68;
                    case 0x02071F6Cu:
                        goto L_02071F6C;
                }
                uint staticTarget = spload_02071F68 & ~1u;
                if (staticTarget - 0x02071F46u < 0x2Au)
                    throw LibRecomp.ARM9.Recomp.JumpError("FUN_02071F44", 0x02071F6Au, spload_02071F68);
                uint retAddr_02071F68 = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, spload_02071F68);
                LibRecomp.ARM9.Recomp.TailJump(ctx, retAddr_02071F68, __fnReturn);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((spload_02071F68 & 0x1u) << 5), 0xFF);
            return;
            L_02071F6C:;
            uint eq_02071F6C;
            uint target_02071F6C;
            uint spload_02071F6C;
            // The return-0 exit is a loop because a popped target equal to its own label
            // 0x02071F6C runs the block again and pops the next 8 bytes, while a target of
            // 0x02071F68 switches to the return-1 exit.
            do
            {
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(0x02071F60u, 2, true);
                ctx.R0 = 0x0u;
                ctx.N = (int)ctx.R0 < 0;
                ctx.Z = ctx.R0 == 0u;
                uint spad_02071F6C = ctx.R13;
                uint spill_02071F6C = spad_02071F6C;
                ctx.R3 = NTRModern.ARM9.Memory.Read32(spill_02071F6C + 0);
                spload_02071F6C = NTRModern.ARM9.Memory.Read32(spill_02071F6C + 4);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spill_02071F6C, 2, false);
                ctx.R13 = spad_02071F6C + 0x8;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spload_02071F6C, (spload_02071F6C & 1u) != 0u);
                // In the usual case, the popped address matches the caller's return and its Thumb
                // bit is copied into CPSR before returning.
                if ((spload_02071F6C & ~1u) == __fnReturn)
                {
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((spload_02071F6C & 0x1u) << 5), 0xFF);
                    return;
                }
                eq_02071F6C = spload_02071F6C & ~1u;
                if (eq_02071F6C == 0x02071F68u)
                    goto L_02071F68;
                target_02071F6C = spload_02071F6C & ~1u;
            }
            while (target_02071F6C == 0x02071F6Cu);
            // This is the same range test as in the return-1 exit, with this block's own site
            // address passed to the error.
            if ((spload_02071F6C & ~1u) - 0x02071F46u < 0x2Au)
                throw LibRecomp.ARM9.Recomp.JumpError("FUN_02071F44", 0x02071F6Eu, spload_02071F6C);
            uint retAddr_02071F6C = ctx.R14;
            LibRecomp.ARM9.Recomp.IndirectJump(ctx, spload_02071F6C);
            LibRecomp.ARM9.Recomp.TailJump(ctx, retAddr_02071F6C, __fnReturn);
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((spload_02071F6C & 0x1u) << 5), 0xFF);
        }
    }
}
