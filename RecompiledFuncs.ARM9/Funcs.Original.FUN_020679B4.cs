/*
 * Emulates a short ARM9 routine against the register file in RecompContext and adds each
 * instruction group's cost to Scheduler.Cycles. It pushes R3-R5 and LR and uses R0 to index a
 * table of 16-byte entries. When the entry's word at offset 8 is nonzero, it calls the function
 * whose address is at offset 12 with the entry's address, then passes the entry, 0 and 16 to
 * FUN_01FF98E8. Either way it ends by calling FUN_01FF9A60 with the caller's R1, the entry and 16,
 * then pops the registers and returns through the saved LR. Labels after each call let an unwound
 * stack resume partway through.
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
        public static void FUN_020679B4(RecompContext ctx)
        {
            Recomp.NoteEntry(33978804u);
            // The caller's return address with bit 0 cleared; the epilogue compares the popped LR
            // against it to tell a plain return from any other jump.
            uint ew = ctx.R14 & 4294967294u;
            // When a resumption is pending, control jumps straight to the label after the call the
            // stack was unwound from, skipping the prologue and the calls already finished.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33978826u)) goto L_020679ca;
                if (Recomp.TakePendingResume(33978836u)) goto L_020679d4;
                if (Recomp.TakePendingResume(33978846u)) goto L_020679de;
            }
            Scheduler.Cycles += ((long)CPUTiming.FetchCycles(33978784u, 6, true) + (long)CPUTiming.FetchCycles(33978816u, 2, true));
            uint eh = 33978804u;
            Recomp.NoteBlock(ctx, eh);
            // Scheduled events run here once the cycle count reaches the next event time, before
            // any of the block's memory effects.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, eh);
            }
            // Pushes R3, R4, R5 and LR as one block at SP-16 in ascending order; the epilogue pops
            // the same four slots in the same layout, so the two must stay matched.
            uint ei = ctx.R13;
            uint ej = ei - 16u;
            Memory.Write32(ej, ctx.R3);
            Memory.Write32(ej + 4u, ctx.R4);
            Memory.Write32(ej + 8u, ctx.R5);
            Memory.Write32(ej + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ej, 4, true);
            ctx.R13 = ei - 16u;
            // R1 is kept in R5 across the calls because it becomes the first argument of
            // FUN_01FF9A60 at the end.
            ctx.R5 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33978848u);
            ctx.R1 = 35243020u;
            // Each table entry is 16 bytes, so index 3 gives 3<<4 = 48 and R4 = base + 48; R4
            // holds the entry address for the rest of the routine.
            ctx.R0 = ctx.R0 << 4;
            ctx.R4 = ctx.R1 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4 + 8u);
            uint el = ctx.R0;
            // A zero word at offset 8 skips both the pointer call and FUN_01FF98E8 and goes
            // directly to FUN_01FF9A60.
            ctx.Z = el == 0u;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33978836u, true);
                goto L_020679d4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33978816u, 3, true);
            ctx.R1 = Loads.Word(ctx.R4 + 12u);
            uint em = ctx.R4;
            uint en = 0u;
            // Adding zero copies R4 into R0 while setting flags as a flag-setting add; with a zero
            // operand, C and V always come out false.
            uint eo = (uint)(int)((int)em + (int)en);
            ctx.N = ((int)eo < 0);
            ctx.Z = (eo == 0u);
            ctx.C = (eo < em);
            ctx.V = ((((em ^ eo) & (en ^ eo)) & 2147483648u) != 0u);
            ctx.R0 = eo;
            uint ep = ctx.R1;
            // The return address has bit 0 set, so a callee returning through it resumes at
            // L_020679ca in the same instruction set.
            ctx.R14 = 33978827u;
            Scheduler.Cycles += CPUTiming.JumpCycles(ep, (ep & 1u) != 0u);
            ctx.R14 = 33978827u;
            // The callee is looked up by the address read from offset 12 of the entry; if it
            // unwinds the stack and no resume at the next label is accepted, this routine returns
            // at once.
            Recomp.LookupFunc(ep)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33978826u)) return;
        L_020679ca:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33978816u, 5, true);
            uint eq = ctx.R4;
            uint er = 0u;
            uint es = (uint)(int)((int)eq + (int)er);
            ctx.C = (es < eq);
            ctx.V = ((((eq ^ es) & (er ^ es)) & 2147483648u) != 0u);
            ctx.R0 = es;
            // Arguments for FUN_01FF98E8 are the entry address, 0, and the entry size 16.
            ctx.R1 = 0u;
            uint et = 16u;
            ctx.N = ((int)et < 0);
            ctx.Z = (et == 0u);
            ctx.R2 = et;
            Scheduler.Cycles += 2;
            ctx.R14 = 33978837u;
            // The resume point is registered for the duration of the call so that an unwind can
            // restart at the label after it.
            Recomp.PushActiveCall(33978836u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33978836u)) return;
        L_020679d4:;
            Scheduler.Cycles += CPUTiming.FetchCycles(33978816u, 5, true);
            // Arguments for FUN_01FF9A60 are the saved R1, the entry address and 16.
            ctx.R0 = ctx.R5;
            uint eu = ctx.R4;
            uint ev = 0u;
            uint ew2 = (uint)(int)((int)eu + (int)ev);
            ctx.C = (ew2 < eu);
            ctx.V = ((((eu ^ ew2) & (ev ^ ew2)) & 2147483648u) != 0u);
            ctx.R1 = ew2;
            uint ex = 16u;
            ctx.N = ((int)ex < 0);
            ctx.Z = (ex == 0u);
            ctx.R2 = ex;
            Scheduler.Cycles += 2;
            ctx.R14 = 33978847u;
            Recomp.PushActiveCall(33978846u);
            Funcs.FUN_01FF9A60(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33978846u)) return;
        L_020679de:;
            Scheduler.Cycles += (1L + (long)CPUTiming.FetchCycles(33978816u, 1, true));
            uint ey = ctx.R13;
            uint ez = ey;
            // Pops the four words pushed by the prologue; the saved LR goes into fa rather than
            // straight to PC so it can be checked before leaving.
            ctx.R3 = Memory.Read32(ez);
            ctx.R4 = Memory.Read32(ez + 4u);
            ctx.R5 = Memory.Read32(ez + 8u);
            uint fa = Memory.Read32(ez + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(ez, 4, false);
            ctx.R13 = ey + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(fa, (fa & 1u) != 0u);
            // A popped address other than the entry LR is dispatched: a resume label inside this
            // routine is re-entered, any other address within the routine's span raises a jump
            // error, and anything outside is taken as an indirect jump followed by a tail jump
            // toward the caller.
            if ((fa & 4294967294u) != ew)
            {
                switch (fa & 4294967294u)
                {
                    case 33978826:
                        goto L_020679ca;
                    case 33978836:
                        goto L_020679d4;
                }
                if ((fa & 4294967294u) - 33978806u <= 45u) throw Recomp.JumpError("FUN_020679B4", 33978846u, fa);
                uint fb = ctx.R14;
                Recomp.IndirectJump(ctx, fa); Recomp.TailJump(ctx, fb, ew);
            }
            // The CPSR T bit (bit 5) is set from bit 0 of the return address, so the caller resumes
            // in its own instruction set.
            ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((fa & 1u) << 5), 0xFF);
        }
    }
}
