/*
 * Runs an ARM routine against the emulated registers in ctx and the emulated memory, taking a
 * structure pointer in R0 and returning 1 or 0 in R0. It checks a flag bit, a counter byte and a
 * state word of 13. It may build a one-bit mask from a byte, then calls helper routines,
 * decrements the counter and moves the state to 14. Cycle costs are added to Scheduler.Cycles for
 * each block, and pending events are handled at entry. Labels L_0 to L_4 are also resume points: a
 * pending resume jumps straight to one, and after each call the routine returns early while
 * unwinding unless resumption lands at that call site.
 */
using LibRecomp;
using NTRModern;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {

        public static void FUN_020D6010(RecompContext ctx)
        {
            Recomp.NoteEntry(34430992u);
            // Entry return address with the low bit cleared; the epilogue compares the popped
            // return address with it to choose between a plain return and a jump elsewhere.
            uint ejf = ctx.R14 & 4294967294u;
            if (Recomp.HasPendingResume)
            {
                // Each address maps to a label that follows a call or is a branch target, so an
                // interrupted run continues there instead of repeating the prologue.
                if (Recomp.TakePendingResume(34431072U)) goto L_0;
                if (Recomp.TakePendingResume(34431094U)) goto L_1;
                if (Recomp.TakePendingResume(34431104U)) goto L_2;
                if (Recomp.TakePendingResume(34431130U)) goto L_3;
                if (Recomp.TakePendingResume(34431142U)) goto L_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34430976u, 8, true);
            Recomp.NoteBlock(ctx,34430992u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 34430992u);
            // Pushes R4, R5, R6 and R14 as four words below SP, lowest register at the lowest
            // address, then lowers SP by 16; the epilogue reads them back in the same layout.
            uint koq = ctx.R13;
            uint kpr = koq - 16u;
            Memory.Write32(kpr, ctx.R4);
            Memory.Write32(kpr + 4u, ctx.R5);
            Memory.Write32(kpr + 8u, ctx.R6);
            Memory.Write32(kpr + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(kpr, 4, true);
            ctx.R13 = koq - 16u;
            // R5 keeps the structure pointer for the rest of the routine, because R0 is reused for
            // every load and as the call argument.
            ctx.R5 = ctx.R0;
            ctx.R0 = ctx.R0 + 172u;
            ctx.R0 = Loads.Halfword(ctx.R0);
            // R4 is the result, and it stays 0 on each early exit to L_4.
            ctx.R4 = 0u;
            // Shifting left 30 and then right 31 isolates bit 1: a halfword of 6 gives 1, while a
            // halfword of 5 gives 0 and exits.
            ctx.R0 = ctx.R0 << 30;
            uint fgx = ctx.R0 >> 31;
            ctx.Z = fgx == 0;
            ctx.R0 = fgx;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34431142u, true);
                goto L_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431008u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 185u;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint fhc = ctx.R0;
            uint fhv = 1u;
            uint fho = fhc - fhv;
            ctx.Z = fho == 0;
            ctx.C = fhc >= fhv;
            // Exits when the counter byte at offset 185 is 0 (borrow) or 1 (zero), so only values
            // of 2 and above go on.
            if (ctx.C == false || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34431142u, true);
                goto L_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431008u, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4u);
            uint fii = ctx.R0 - 13u;
            ctx.Z = fii == 0;
            // Continues only when the word at offset 4 is exactly 13; on the success path it
            // becomes 14 further down.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34431142u, true);
                goto L_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431008u, 8, true);
            ctx.R2 = ctx.R5;
            ctx.R2 = ctx.R2 + 122u;
            ctx.R0 = ctx.R2;
            ctx.R0 = ctx.R0 + 213u;
            ctx.R1 = Memory.Read8(ctx.R0);
            // R6 starts at 0 and only gains a bit below, so L_1 skips its call when the byte is
            // 255 or the halfword is nonzero.
            ctx.R6 = ctx.R4;
            uint fjm = ctx.R1 - 255u;
            ctx.Z = fjm == 0;
            // A byte of 255 at offset 335 (122 plus 213) skips mask building.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34431094u, true);
                goto L_1;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431040u, 4, true);
            ctx.R2 = ctx.R2 + 220u;
            ctx.R0 = Loads.Halfword(ctx.R2);
            uint fkw = ctx.R0;
            uint fle = 0u;
            uint flq = fkw - fle;
            ctx.Z = flq == 0;
            ctx.C = fkw >= fle;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34431094u, true);
                goto L_1;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34431040u, 12, true);
            ctx.R0 = 1u;
            // The shift and the 16-bit truncation give a one-bit mask: a byte of 3 gives 8, while
            // a byte of 16 or more shifts the bit out and leaves 0.
            ctx.R0 = Shifter.LSL(ctx.R0, ctx.R1 & 255u);
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = ctx.R0 >> 16;
            ctx.R6 = ctx.R6 | ctx.R0;
            // Call arguments: R0 is the structure plus 334, R1 is 0 taken from R4, and R2 is 122.
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 212u;
            ctx.R0 = ctx.R0 + 122u;
            uint klq = ctx.R4;
            uint kmq = 0u;
            uint knq = klq + kmq;
            ctx.C = knq < klq;
            ctx.V = (((klq ^ knq) & (kmq ^ knq)) >> 31) != 0;
            ctx.R1 = knq;
            uint kpq = 122u;
            ctx.N = (kpq >> 31) != 0;
            ctx.Z = kpq == 0;
            ctx.R2 = kpq;
            Scheduler.Cycles += 2;
            // Return address with bit 0 set; the callee returns to L_0.
            ctx.R14 = 34431073u;
            Recomp.PushActiveCall(34431072);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            // When the callee is unwinding, return at once unless resumption is claimed for this
            // call site.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431072)) return;
L_0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431072u, 11, true);
            // 255 plus 80 is offset 335, so the byte checked earlier is reset to 255; the counter
            // at offset 185 then drops by one.
            ctx.R0 = 255u;
            ctx.R1 = 255u;
            ctx.R0 = ctx.R0 + 80u;
            Memory.Write8(ctx.R5 + ctx.R0, unchecked((byte)ctx.R1));
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 185u;
            ctx.R0 = Memory.Read8(ctx.R0);
            ctx.R1 = ctx.R0 - 1u;
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 185u;
            Memory.Write8(ctx.R0, unchecked((byte)ctx.R1));
L_1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431072u, 2, true);
            uint kqr = ctx.R6;
            ctx.Z = kqr == 0;
            // The call receives the mask in R0 and runs only when the mask is nonzero.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34431104u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34431072u, 3, true);
                uint krr = ctx.R6;
                uint kss = 0u;
                uint ktt = krr + kss;
                ctx.N = (ktt >> 31) != 0;
                ctx.Z = ktt == 0;
                ctx.C = ktt < krr;
                ctx.V = (((krr ^ ktt) & (kss ^ ktt)) >> 31) != 0;
                ctx.R0 = ktt;
                Scheduler.Cycles += CPUTiming.JumpCycles(34435620u, true);
                ctx.R14 = 34431105u;
                Recomp.PushActiveCall(34431104);
                Funcs.FUN_020D7224(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431104)) return;
            }
L_2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431104u, 5, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 185u;
            ctx.R0 = Memory.Read8(ctx.R0);
            uint kut = ctx.R0;
            uint kvu = 1u;
            uint kwu = kut - kvu;
            ctx.Z = kwu == 0;
            ctx.C = kut >= kvu;
            // Re-checks the decremented counter: one that was 3 is now 2 and goes on, while one
            // that was 2 is now 1 and exits returning 0.
            if (ctx.C == false || ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34431142u, true);
                goto L_4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34431104u, 8, true);
            ctx.R0 = ctx.R5;
            uint kxu = ctx.R0;
            uint kyu = 196u;
            uint kzu = kxu + kyu;
            ctx.C = kzu < kxu;
            ctx.V = (((kxu ^ kzu) & (kyu ^ kzu)) >> 31) != 0;
            ctx.R0 = kzu;
            // Call arguments: R0 is the word loaded from offset 196, R1 is 112 and R2 is 0; R4 is
            // cleared as well.
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 112u;
            ctx.R2 = 0u;
            uint leu = 0u;
            ctx.N = (leu >> 31) != 0;
            ctx.Z = leu == 0;
            ctx.R4 = leu;
            Scheduler.Cycles += CPUTiming.JumpCycles(34435684u, true);
            ctx.R14 = 34431131u;
            Recomp.PushActiveCall(34431130);
            Funcs.FUN_020D7264(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34431130)) return;
L_3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34431104u, 3, true) + CPUTiming.FetchCycles(34431136u, 3, true);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 174u;
            // Stores the low half of R4 at offset 174, then advances the state word from 13 to 14
            // and sets the result to 1.
            Memory.Write16(ctx.R0, unchecked((ushort)ctx.R4));
            ctx.R0 = 14u;
            Memory.Write32(ctx.R5 + 4u, ctx.R0);
            ctx.R4 = 1u;
L_4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34431136u, 2, true);
            uint eph = ctx.R4;
            uint epr = 0u;
            uint epu = eph + epr;
            ctx.N = (epu >> 31) != 0;
            ctx.Z = epu == 0;
            ctx.C = epu < eph;
            ctx.V = (((eph ^ epu) & (epr ^ epu)) >> 31) != 0;
            // R0 returns R4: 1 after the state change, 0 on the exits that skipped it.
            ctx.R0 = epu;
            uint fjs = ctx.R13;
            uint flr = fjs;
            ctx.R4 = Memory.Read32(flr);
            ctx.R5 = Memory.Read32(flr + 4u);
            ctx.R6 = Memory.Read32(flr + 8u);
            uint fmr = Memory.Read32(flr + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(flr, 4, false);
            ctx.R13 = fjs + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(fmr, (fmr & 1u) != 0);
            // A return address equal to the entry one is a plain return; any other value means the
            // saved slot was changed, and it is dispatched as a jump.
            if ((fmr & 4294967294u) == ejf)
                goto L_5;
            uint fns = fmr & 4294967294u;
            // Targets that land on one of this routine's labels continue there.
            switch (fns)
            {
                case 34431094U: goto L_1;
                case 34431104U: goto L_2;
                case 34431142U: goto L_4;
            }
            // Unsigned subtraction wraps targets below the start to large values, so only
            // addresses inside this routine that are not labels raise a jump error.
            if ((fmr & 4294967294u) - 34430994u < 152u)
            {
                throw Recomp.JumpError("FUN_020D6010", 34431144u, fmr);
            }
            uint fog = ctx.R14;
            // Any other target runs elsewhere, and control then continues as a tail jump with the
            // saved R14 and the entry address.
            Recomp.IndirectJump(ctx, fmr);
            Recomp.TailJump(ctx, fog, ejf);
// Clears CPSR bit 5 and sets it from bit 0 of the return address, so an odd address selects Thumb
// state and an even one selects ARM state.
L_5:
            ctx.WriteCPSR(ctx.CPSR & 4294967263u | ((fmr & 1u) << 5), 255);
        }

        }
    }
}
