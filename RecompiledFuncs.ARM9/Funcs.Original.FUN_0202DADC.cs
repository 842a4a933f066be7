/*
 * Runs the ARM9 Thumb routine at 0x0202DADC: it saves r4 and lr, writes the same literal-pool word
 * that FUN_0202DA64 stores at offset 0 into [r0], passes the word at +0x10 (the slot FUN_0202DA64
 * fills from 0x2026998) to 0x2026CE8, and returns the original r0. Its single resume point is the
 * instruction after that call.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /* Original Address: 0x0202DADC */
        public static void FUN_0202DADC(RecompContext ctx)
        {
            Recomp.NoteEntry(33741532U);
            uint t2 = ctx.R14 & ~1u;
            // A pending resume at 0x0202DAEA skips the prologue and the call, since both already
            // ran before the unwind.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(33741546U))
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33741504U, 2, true) + CPUTiming.FetchCycles(33741536U, 5, true);
                Recomp.NoteBlock(ctx, 33741532U);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33741532U);
                // push {r4, r14}
                NTRModern.ARM9.Memory.Write32(ctx.R13 - 0x4, ctx.R14);
                NTRModern.ARM9.Memory.Write32(ctx.R13 - 0x8, ctx.R4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(ctx.R13 - 0x8, 2, true);
                ctx.R13 = ctx.R13 - 0x8;
                // Flag-setting Thumb move r4 = r0; adding zero always clears C and V, and r4 keeps
                // the record address across the call.
                uint ij = ctx.R0, ik = 0x0U, il = ij + ik;
                ctx.N = (int)il < 0;
                ctx.Z = il == 0;
                ctx.C = il < ij;
                ctx.V = (int)((ij ^ il) & (ik ^ il)) < 0;
                ctx.R4 = il;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33741552U);
                // ldr r0,[pc + 0xc] (0x202daf0)
                ctx.R0 = 34582420U;
                // str r0,[r4]
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                // ldr r0,[r4 + 0x10]
                ctx.R0 = Loads.Word(ctx.R4 + 0x10);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384U, true);
                // Odd return address keeps the callee's return in Thumb state; an unwind that
                // cannot resume here returns at once.
                ctx.R14 = 33741547U;
                Recomp.PushActiveCall(33741546U);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33741546U))
                    return;
            }
            // r0 is reloaded from r4 so the caller gets the record address back, not the callee's
            // result.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33741536U, 2, true);
            uint im = ctx.R4, io = 0x0U, ip = im + io;
            ctx.N = (int)ip < 0;
            ctx.Z = ip == 0;
            ctx.C = ip < im;
            ctx.V = (int)((im ^ ip) & (io ^ ip)) < 0;
            ctx.R0 = ip;
            // pop {r4, r14}
            uint iq = ctx.R13;
            uint ir = iq;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(ir);
            uint pc = NTRModern.ARM9.Memory.Read32(ir + 0x4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ir, 2, false);
            ctx.R13 = iq + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(pc, (pc & 1u) != 0u);
            // A popped address equal to the caller's return only sets the Thumb flag; any other
            // address within 0x202DADE..0x202DAF3 raises a jump error, and addresses outside go
            // through IndirectJump and TailJump.
            if ((pc & ~1u) == t2) goto L_0202daee;
            if ((pc & ~1u) - 0x202dade < 22) throw Recomp.JumpError("FUN_0202DADC", 0x202DAECU, pc);
            uint t1 = ctx.R14;
            Recomp.IndirectJump(ctx, pc);
            Recomp.TailJump(ctx, t1, t2);
        L_0202daee:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pc & 0x1u) << 5), 0xff);
        }
    }
}
