/*
 * Runs, as C#, the ARM9 routine at 34351872, keeping the emulated registers, flags, stack and
 * scheduler cycle count in step with it. It saves R4–R6 and R14 on the emulated stack and takes R0
 * as a base address. It calls FUN_020290F0 with base+308 and base+116, and only if that returns
 * nonzero does it call FUN_02029164 with the same two addresses. It returns 1 in R0 when both
 * calls ran and 0 otherwise, popping the saved registers and leaving through the saved return
 * address. Each call is wrapped in active-call bookkeeping, and labelled resume points let a
 * pending resume re-enter after either call or at the epilogue.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020C2B00(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM9.Recomp.NoteEntry(34351872u);
            // Bit 0 is cleared so the epilogue can compare the popped return address with it and
            // tell a normal return from any other jump.
            uint @as = ctx.R14 & 4294967294u;
            // Each resume address is the return point of one call or the epilogue start, so a
            // resumed run skips the prologue and reuses the registers and stack already in place.
            if (LibRecomp.ARM9.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34351892u))
                {
                    goto L0;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34351906u))
                {
                    goto L1;
                }
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34351908u))
                {
                    goto L2;
                }
            }

            // The block's 10 instruction fetches are charged first; once Cycles reaches NextEvent,
            // due events run before the stores.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34351872u, 10, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34351872u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34351872u);
            }
            uint by = ctx.R13;
            uint @do = by - 16u;
            NTRModern.ARM9.Memory.Write32(@do, ctx.R4);
            NTRModern.ARM9.Memory.Write32(@do + 4u, ctx.R5);
            NTRModern.ARM9.Memory.Write32(@do + 8u, ctx.R6);
            NTRModern.ARM9.Memory.Write32(@do + 12u, ctx.R14);
            // Four sequential word stores cost less than four separate ones, so the difference is
            // subtracted.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(@do, 4, true);
            ctx.R13 = by - 16u;
            ctx.R5 = ctx.R0;
            ctx.R6 = 77u;
            // 77 << 2 gives 308, so R0 becomes base+308 while R1 becomes base+116.
            ctx.R6 = ctx.R6 << 2;
            ctx.R1 = ctx.R5;
            ctx.R0 = ctx.R5 + ctx.R6;
            uint @if = ctx.R1;
            uint @in = 116u;
            uint @is = @if + @in;
            ctx.C = @is < @if;
            ctx.V = (int)((@if ^ @is) & (@in ^ @is)) < 0;
            ctx.R1 = @is;
            // R4 = 0 stays the return value if the first call returns zero; Z is set and N
            // cleared.
            uint on = 0u;
            ctx.N = (int)on < 0;
            ctx.Z = on == 0u;
            ctx.R4 = on;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722608u, false);
            // R14 is the return point 34351892 with bit 0 set, which keeps the return in the mode
            // bit 0 selects.
            ctx.R14 = 34351893u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34351892u);
            Funcs.FUN_020290F0(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // During an unwind that cannot resume at this call site, the function returns at once
            // and leaves its saved registers on the stack.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34351892u))
            {
                return;
            }
            L0:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34351872u, 2, true);
            uint @or = ctx.R0;
            ctx.Z = @or == 0u;
            // A zero result skips the second call, so R4 is still 0 at the epilogue.
            if (ctx.Z)
            {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34351908u, true);
                goto L2;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34351872u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34351904u, 1, true);
            ctx.R0 = ctx.R5 + ctx.R6;
            // R5 keeps base+116 across the second call; adding 0 copies it into R1, sets N and Z
            // from it and clears C and V.
            ctx.R5 = ctx.R5 + 116u;
            uint @add = ctx.R5;
            uint @and = 0u;
            uint eik = @add + @and;
            ctx.N = (int)eik < 0;
            ctx.Z = eik == 0u;
            ctx.C = eik < @add;
            ctx.V = (int)((@add ^ eik) & (@and ^ eik)) < 0;
            ctx.R1 = eik;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33722724u, false);
            ctx.R14 = 34351907u;
            LibRecomp.ARM9.Recomp.PushActiveCall(34351906u);
            Funcs.FUN_02029164(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34351906u))
            {
                return;
            }
            L1:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34351904u, 1, true);
            ctx.R4 = 1u;
            L2:
            uint eiq;
            while (true)
            {
                // The extra cycle and two fetches cover copying R4 into R0 and the pop.
                NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34351904u, 2, true);
                uint eil = ctx.R4;
                uint eim = 0u;
                uint ein = eil + eim;
                ctx.N = (int)ein < 0;
                ctx.Z = ein == 0u;
                ctx.C = ein < eil;
                ctx.V = (int)((eil ^ ein) & (eim ^ ein)) < 0;
                ctx.R0 = ein;
                uint eio = ctx.R13;
                uint eip = eio;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(eip);
                ctx.R5 = NTRModern.ARM9.Memory.Read32(eip + 4u);
                ctx.R6 = NTRModern.ARM9.Memory.Read32(eip + 8u);
                eiq = NTRModern.ARM9.Memory.Read32(eip + 12u);
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eip, 4, false);
                ctx.R13 = eio + 16u;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(eiq, (eiq & 1u) != 0u);
                // Only a popped address equal to the caller's return address exits the loop; the
                // epilogue address repeats it, and other addresses from 34351874 to 34351911 raise
                // JumpError.
                if ((eiq & 4294967294u) != @as)
                {
                    if ((eiq & 4294967294u) == 34351908u)
                    {
                        continue;
                    }
                    if ((eiq & 4294967294u) - 34351874u < 38u)
                    {
                        throw LibRecomp.ARM9.Recomp.JumpError("FUN_020C2B00", 34351910u, eiq);
                    }
                    // Any other target is run through IndirectJump, then TailJump continues from
                    // the R14 it leaves.
                    uint eir = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, eiq);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, eir, @as);
                }
                break;
            }
            // Bit 5 of CPSR is the Thumb state bit; it is copied from bit 0 of the return address
            // so execution resumes in the mode the return address encodes.
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | (eiq & 1u) << 5, 255);
        }
    }
}
