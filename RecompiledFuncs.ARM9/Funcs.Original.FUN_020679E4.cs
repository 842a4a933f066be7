/*
 * Emulates a short ARM9 routine that pushes R4 and LR and uses R0 to index the same kind of
 * 16-byte table entry. When the entry's word at offset 8 is nonzero, it calls the function at
 * offset 12 with the entry address and then calls FUN_01FF98E8 with the entry, 0 and 16; a zero
 * word skips straight to the epilogue. Cycle costs are added to Scheduler.Cycles as blocks run,
 * and labels after each call let an unwound stack resume partway through. The epilogue pops the
 * saved registers and either returns to the caller or dispatches the popped address.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

#pragma warning disable CS0664

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020679E4(RecompContext ctx)
        {
            Recomp.NoteEntry(33978852u);
            // Entry LR without bit 0, used to recognise a plain return in the epilogue.
            uint fc = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                // A pending resume enters either after the pointer call or after FUN_01FF98E8; the
                // latter lands directly on the epilogue.
                if (Recomp.TakePendingResume(33978872u)) goto L_020679f8;
                if (Recomp.TakePendingResume(33978882u)) goto L_02067a02;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(33978848u, 7, true);
            uint fe = 33978852u;
            Recomp.NoteBlock(ctx, fe);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, fe);
            }
            // Only R4 and LR are saved, 8 bytes at SP-8; the epilogue reads them back from the
            // same two slots.
            uint ff = ctx.R13;
            uint fg = ff - 8u;
            Memory.Write32(fg, ctx.R4);
            Memory.Write32(fg + 4u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(fg, 2, true);
            ctx.R13 = ff - 8u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33978884u);
            ctx.R1 = 35243020u;
            // Index times 16 selects the entry, so index 2 gives R4 = base + 32.
            ctx.R0 = ctx.R0 << 4;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            uint fh = ctx.R0;
            uint fi = 0u;
            // Comparing the offset-8 word with zero sets all four flags, but only Z decides
            // whether the pointer call and FUN_01FF98E8 are skipped.
            uint fj = fh - fi;
            ctx.N = ((int)fj < 0);
            ctx.Z = (fj == 0u);
            ctx.C = (fh >= fi);
            ctx.V = ((((fh ^ fi) & (fh ^ fj)) & 2147483648u) != 0u);
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33978882u, true);
                goto L_02067a02;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33978848u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 12u);
            uint fk = ctx.R4;
            uint fl = 0u;
            uint fm = (uint)(int)((int)fk + (int)fl);
            ctx.N = ((int)fm < 0);
            ctx.Z = (fm == 0u);
            ctx.C = (fm < fk);
            ctx.V = ((((fk ^ fm) & (fl ^ fm)) & 2147483648u) != 0u);
            ctx.R0 = fm;
            uint fn = ctx.R1;
            ctx.R14 = 33978873u;
            Scheduler.Cycles += CPUTiming.JumpCycles(fn, (fn & 1u) != 0u);
            ctx.R14 = 33978873u;
            // Calls the function pointer from offset 12 with R0 = entry; if unwinding continues
            // past this point, the routine returns without running the rest.
            Recomp.LookupFunc(fn)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33978872u)) return;
        L_020679f8:;
            Scheduler.Cycles += ((long)CPUTiming.FetchCycles(33978848u, 4, true) + (long)CPUTiming.FetchCycles(33978880u, 1, true));
            uint fo = ctx.R4;
            uint fp = 0u;
            uint fq = (uint)(int)((int)fo + (int)fp);
            ctx.C = (fq < fo);
            ctx.V = ((((fo ^ fq) & (fp ^ fq)) & 2147483648u) != 0u);
            ctx.R0 = fq;
            // FUN_01FF98E8 receives the entry address, 0, and 16, which is the entry size used for
            // indexing.
            ctx.R1 = 0u;
            uint fr = 16u;
            ctx.N = ((int)fr < 0);
            ctx.Z = (fr == 0u);
            ctx.R2 = fr;
            Scheduler.Cycles += 2;
            ctx.R14 = 33978883u;
            Recomp.PushActiveCall(33978882u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33978882u)) return;
        L_02067a02:;
            uint fs, ft, fu, fv;
            // The loop re-runs the epilogue when the popped address is the epilogue's own resume
            // point and jumps back to L_020679f8 for the resume point after the pointer call; a
            // match with the entry LR leaves through the plain return.
            do
            {
                Scheduler.Cycles += (1L + (long)CPUTiming.FetchCycles(33978880u, 1, true));
                fs = ctx.R13;
                ft = fs;
                ctx.R4 = Memory.Read32(ft);
                fu = Memory.Read32(ft + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ft, 2, false);
                ctx.R13 = fs + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(fu, (fu & 1u) != 0u);
                if ((fu & 4294967294u) == fc) goto L_02067a36;
                fv = fu & 4294967294u;
                if (fv == 33978872u) goto L_020679f8;
            }
            while (fv == 33978882u);
            // Other addresses inside the routine's span raise a jump error; addresses outside it
            // are followed as an indirect jump plus a tail jump.
            if ((fu & 4294967294u) - 33978854u <= 33u) throw Recomp.JumpError("FUN_020679E4", 33978882u, fu);
            uint fw = ctx.R14;
            Recomp.IndirectJump(ctx, fu); Recomp.TailJump(ctx, fw, fc);
        L_02067a36:;
            // The CPSR T bit (bit 5) is copied from bit 0 of the return address before returning.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((fu & 1u) << 5), 0xFF);
        }
    }
}
