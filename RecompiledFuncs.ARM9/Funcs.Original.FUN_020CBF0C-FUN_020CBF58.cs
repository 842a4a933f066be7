/*
 * Two routines scan a table of 24-byte records at 0x021AB91C, visiting records 2 through 31 and
 * acting only on those whose halfword at offset 20 has bit 1 set. FUN_020CBF0C takes the signed
 * byte at offset 16 of record 0 as a threshold and returns at once when it is -1. Otherwise it
 * calls FUN_0201F8D0 for each flagged record whose own offset-16 byte is greater, then sets bit 0
 * of that record's halfword. FUN_020CBF58 calls FUN_020CBD78 for each flagged record whose first
 * word is zero. Both push R3–R7 and LR on the emulated stack, charge cycles to the scheduler, and
 * can re-enter mid-loop through pending resume points after an unwound call.
 */
using LibRecomp;
namespace RecompiledFuncs.ARM9;
using Loads = LibRecomp.ARM9.Loads;
using Recomp = LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using NTRModern;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// R13 is the emulated stack pointer and R14 the caller's return address; R3–R7 are
        /// restored from the stack before returning, while R0 and R1 are left as scratch.
        /// </summary>
        public static void FUN_020CBF0C(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CBF0C);
            // Return target with its Thumb bit cleared; the epilogue compares the popped return
            // address against it to tell an ordinary return from a jump into this method's own
            // labels.
            uint savedLrMask = ctx.R14 & 0xFFFFFFFE;
            // When a pending resume names one of these labels, execution jumps straight there,
            // skipping the prologue and register setup, so the registers must already hold the
            // values the loop expects.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBF1E)) goto L_020CBF1E;
                if (Recomp.TakePendingResume(0x020CBF40)) goto L_020CBF40;
                if (Recomp.TakePendingResume(0x020CBF4A)) goto L_020CBF4A;
                if (Recomp.TakePendingResume(0x020CBF50)) goto L_020CBF50;
            }
            // Charge fetch cycles for the block first, then let the scheduler run any event that
            // has come due before the block's own work happens.
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF00, 7, true);
            Recomp.NoteBlock(ctx, 0x020CBF0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CBF0C);
            // Emulated push of R3–R7 and LR: six words written upward from SP-24 with the lowest
            // register at the lowest address; the sequential-access discount is subtracted after
            // the writes.
            uint spOld = (uint)ctx.R13;
            uint opSpillSp = spOld - 24u;
            Memory.Write32(opSpillSp, (uint)ctx.R3);
            Memory.Write32(opSpillSp + 4u, (uint)ctx.R4);
            Memory.Write32(opSpillSp + 8u, (uint)ctx.R5);
            Memory.Write32(opSpillSp + 12u, (uint)ctx.R6);
            Memory.Write32(opSpillSp + 16u, (uint)ctx.R7);
            Memory.Write32(opSpillSp + 20u, (uint)ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(opSpillSp, 6, true);
            ctx.R13 = spOld - 24u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020CBF54);
            ctx.R0 = 0x021AB91C;
            ctx.R1 = 16u;
            // The byte is sign-extended, so a stored 0xFF becomes 0xFFFFFFFF in R6.
            ctx.R6 = (uint)(sbyte)Memory.Read8((ctx.R0 + ctx.R1));
            // 16 - 17 wraps to 0xFFFFFFFF (-1), so the compare below is equal exactly when the
            // threshold byte is 0xFF, and then the whole scan is skipped.
            ctx.R1 = ctx.R1 - 17u;
            uint _a = ctx.R6;
            uint _b = ctx.R1;
            uint _r = _a - _b;
            ctx.N = ((int)_r) < 0;
            ctx.Z = (_r == 0);
            ctx.C = _a >= _b;
            ctx.V = ((((int)((_a ^ _b) & (_a ^ _r)))) < 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF50, true);
                goto L_020CBF50;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF00, 2, true);
            // R4 is the record index starting at 2; R7 is the bit-0 mask used when the record's
            // flags are rewritten.
            ctx.R4 = 2u;
            ctx.R7 = 1u;
        // Loop body for record R4: R5 = 0x021AB91C + 24*R4. For example, index 3 gives 0x021AB964,
        // with its flags halfword at 0x021AB978.
        L_020CBF1E:
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020CBF00, 1, true) + CPUTiming.FetchCycles(0x020CBF20, 8, true));
            Recomp.NoteBlock(ctx, 0x020CBF1E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CBF1E);
            ctx.R0 = 24u;
            ctx.R1 = ctx.R4;
            uint _m = ctx.R0 * ctx.R1;
            ctx.R1 = _m;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020CBF54);
            ctx.R0 = 0x021AB91C;
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Halfword((ctx.R5 + 20));
            // Shifting left by 30 and then right by 31 isolates bit 1 of the flags halfword:
            // 0x0006 yields 1 and 0x0005 yields 0. A clear bit skips the record.
            ctx.R0 = ctx.R0 << 30;
            uint _lsr = ctx.R0 >> 31;
            ctx.Z = (_lsr == 0);
            ctx.R0 = _lsr;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF4A, true);
                goto L_020CBF4A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF20, 4, true);
            ctx.R0 = 16u;
            ctx.R0 = (uint)(sbyte)Memory.Read8((ctx.R5 + ctx.R0));
            uint _a2 = ctx.R0;
            uint _b2 = ctx.R6;
            uint _r2 = _a2 - _b2;
            ctx.N = ((int)_r2) < 0;
            ctx.Z = (_r2 == 0);
            ctx.V = ((((int)((_a2 ^ _b2) & (_a2 ^ _r2)))) < 0);
            // This is a signed less-or-equal test, so the record is skipped unless its offset-16
            // byte is strictly greater than R6. With a threshold of 5, a record holding 5 is
            // skipped and one holding 6 is acted on.
            if (ctx.Z || (ctx.N != ctx.V))
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF4A, true);
                goto L_020CBF4A;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF20, 4, true);
            // Flag-setting moves load the call arguments, R0 = record address and R1 = 0, and
            // leave Z set and N clear.
            uint _a3 = ctx.R5;
            uint _b3 = 0u;
            uint _r3 = _a3 + _b3;
            ctx.C = _r3 < _a3;
            ctx.V = ((((int)(((int)(_a3 ^ _r3)) & ((int)(_b3 ^ _r3)))) < 0));
            ctx.R0 = _r3;
            uint _orv = 0u;
            ctx.N = ((int)_orv) < 0;
            ctx.Z = (_orv == 0);
            ctx.R1 = _orv;
            Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x0201F8D0, true);
            // The return address is the next label with bit 0 set for Thumb. If an unwind cannot
            // resume at L_020CBF40, the method returns immediately without popping its frame.
            ctx.R14 = 0x020CBF41;
            Recomp.PushActiveCall(0x020CBF40);
            Funcs.FUN_0201F8D0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBF40)) return;
        L_020CBF40:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF40, 5, true);
            // The flags halfword is reloaded after the call, bit 0 is cleared with R7 and then
            // ORed with 1, so bit 0 ends set and the other bits are written back as read.
            ctx.R1 = Loads.Halfword((ctx.R5 + 20));
            ctx.R0 = 1u;
            ctx.R1 = ctx.R1 & ~ctx.R7;
            ctx.R0 = ctx.R0 | ctx.R1;
            Memory.Write16((ctx.R5 + 20), (ushort)ctx.R0);
        L_020CBF4A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF40, 3, true);
            // The signed less-than test against 32 keeps the loop running through index 31, 30
            // records in all.
            ctx.R4 = ctx.R4 + 1u;
            uint _a4 = ctx.R4;
            uint _b4 = 32u;
            uint _r4 = _a4 - _b4;
            ctx.N = ((int)_r4) < 0;
            ctx.Z = (_r4 == 0);
            ctx.C = _a4 >= _b4;
            ctx.V = ((((int)((_a4 ^ _b4) & (_a4 ^ _r4)))) < 0);
            if ((ctx.N != ctx.V))
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF1E, true);
                goto L_020CBF1E;
            }
        L_020CBF50:
            uint spTmpRet;
            uint raRet;
            do
            {
                // Emulated pop of R3–R7 and the return address from the six words pushed in the
                // prologue, advancing SP by 24.
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020CBF40, 1, true) + 1);
                uint opSpA = (uint)ctx.R13;
                uint opSpB = opSpA;
                ctx.R3 = Memory.Read32(opSpB);
                ctx.R4 = Memory.Read32(opSpB + 4);
                ctx.R5 = Memory.Read32(opSpB + 8);
                ctx.R6 = Memory.Read32(opSpB + 12);
                ctx.R7 = Memory.Read32(opSpB + 16);
                raRet = Memory.Read32(opSpB + 20);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(opSpB, 6, false);
                ctx.R13 = (uint)(opSpA + 24);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(raRet, (raRet & 1u) != 0);
                // A return to the caller's address ends the method normally. A return into one of
                // this method's labels goes through the switch, and the loop repeats only when the
                // target is this epilogue itself.
                if ((raRet & ~1u) == savedLrMask) goto L_Exit;
                switch (raRet & ~1u)
                {
                    case 0x020CBF1Eu: goto L_020CBF1E;
                    case 0x020CBF4Au: goto L_020CBF4A;
                }
            } while ((raRet & ~1u) == 0x020CBF50u);
            // Any other target from 0x020CBF0E up to the next routine's entry at 0x020CBF58 has no
            // label to land on and raises a jump error. Targets outside that range are dispatched
            // indirectly and finished as a tail jump.
            if ((raRet & ~1u) - 0x020CBF0Eu < 74u)
                throw Recomp.JumpError("FUN_020CBF0C", 0x020CBF50, raRet);
            spTmpRet = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, raRet);
            Recomp.TailJump(ctx, spTmpRet, savedLrMask);
        // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so a set bit continues in
        // Thumb state and a clear bit selects ARM state.
        L_Exit:
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((raRet & 1u) << 5)), 0xFF);
        }

        /// <summary>
        /// Uses the same frame layout and record scan as FUN_020CBF0C but with no threshold: R4
        /// holds the table base, R5 the index from 2, R6 the 24-byte stride and R7 the constant 1.
        /// </summary>
        public static void FUN_020CBF58(LibRecomp.RecompContext ctx)
        {
            Recomp.NoteEntry(0x020CBF58);
            uint savedLrMask = ctx.R14 & 0xFFFFFFFE;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020CBF62)) goto L_020CBF62;
                if (Recomp.TakePendingResume(0x020CBF7A)) goto L_020CBF7A;
                if (Recomp.TakePendingResume(0x020CBF7C)) goto L_020CBF7C;
                if (Recomp.TakePendingResume(0x020CBF84)) goto L_020CBF84;
            }
            Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020CBF40, 4, true) + CPUTiming.FetchCycles(0x020CBF60, 1, true));
            Recomp.NoteBlock(ctx, 0x020CBF58);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CBF58);
            uint spOld = (uint)ctx.R13;
            uint opSpillSp = spOld - 24u;
            Memory.Write32(opSpillSp, (uint)ctx.R3);
            Memory.Write32(opSpillSp + 4u, (uint)ctx.R4);
            Memory.Write32(opSpillSp + 8u, (uint)ctx.R5);
            Memory.Write32(opSpillSp + 12u, (uint)ctx.R6);
            Memory.Write32(opSpillSp + 16u, (uint)ctx.R7);
            Memory.Write32(opSpillSp + 20u, (uint)ctx.R14);
            Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(opSpillSp, 6, true);
            ctx.R13 = spOld - 24u;
            Scheduler.Cycles += (long)CPUTiming.ReadWordCycles(0x020CBF8C);
            ctx.R4 = 0x021AB91C;
            ctx.R5 = 2u;
            ctx.R7 = 1u;
            ctx.R6 = 24u;
        L_020CBF62:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF60, 7, true);
            Recomp.NoteBlock(ctx, 0x020CBF62);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020CBF62);
            ctx.R0 = ctx.R5;
            uint _m = ctx.R6 * ctx.R0;
            ctx.R0 = _m;
            // R0 = base + 24*R5 stays the record address through both checks and becomes the first
            // argument of FUN_020CBD78.
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = Loads.Halfword((ctx.R0 + 20));
            ctx.R1 = ctx.R1 << 30;
            uint _lsr = ctx.R1 >> 31;
            ctx.Z = (_lsr == 0);
            ctx.R1 = _lsr;
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF84, true);
                goto L_020CBF84;
            }
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF60, 3, true);
            // The record's first word selects R1: 0 when the word is zero, otherwise 1 copied from
            // R7.
            ctx.R1 = Loads.Word((ctx.R0));
            uint _a = ctx.R1;
            ctx.Z = (_a == 0);
            if (ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF7A, true);
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF60, 2, true);
                ctx.R1 = ctx.R7;
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF7C, true);
                goto L_020CBF7C;
            }
        L_020CBF7A:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF60, 1, true);
            ctx.R1 = 0u;
        L_020CBF7C:
            Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF60, 2, true);
            uint _a2 = ctx.R1;
            uint _b2 = 0u;
            uint _r2 = _a2 - _b2;
            ctx.N = ((int)_r2) < 0;
            ctx.Z = (_r2 == 0);
            ctx.C = _a2 >= _b2;
            ctx.V = ((((int)((_a2 ^ _b2) & (_a2 ^ _r2)))) < 0);
            // A nonzero R1 skips the call, so only flagged records with a zero first word reach
            // FUN_020CBD78, and R1 is 0 when they do.
            if (!ctx.Z)
            {
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF84, true);
                goto L_020CBF84;
            }
            else
            {
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF80, 2, true);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBD78, true);
                // The return address is 0x020CBF84 with the Thumb bit set. If an unwind cannot
                // resume there, the method returns at once.
                ctx.R14 = 0x020CBF85;
                Recomp.PushActiveCall(0x020CBF84);
                Funcs.FUN_020CBD78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020CBF84)) return;
            }
        L_020CBF84:
            uint spTmpRet;
            uint raRet;
            do
            {
                // The loop increment sits inside the epilogue's dispatch loop, so a return into
                // 0x020CBF84 runs the increment again with the popped R5 before deciding whether
                // to loop or exit.
                Scheduler.Cycles += (long)CPUTiming.FetchCycles(0x020CBF80, 3, true);
                ctx.R5 = ctx.R5 + 1u;
                uint _a3 = ctx.R5;
                uint _b3 = 32u;
                uint _r3 = _a3 - _b3;
                ctx.N = ((int)_r3) < 0;
                ctx.Z = (_r3 == 0);
                ctx.C = _a3 >= _b3;
                ctx.V = ((((int)((_a3 ^ _b3) & (_a3 ^ _r3)))) < 0);
                if ((ctx.N != ctx.V))
                {
                    Scheduler.Cycles += (long)CPUTiming.JumpCycles(0x020CBF62, true);
                    goto L_020CBF62;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x020CBF80, 1, true) + 1);
                uint opSpA = (uint)ctx.R13;
                uint opSpB = opSpA;
                ctx.R3 = Memory.Read32(opSpB);
                ctx.R4 = Memory.Read32(opSpB + 4);
                ctx.R5 = Memory.Read32(opSpB + 8);
                ctx.R6 = Memory.Read32(opSpB + 12);
                ctx.R7 = Memory.Read32(opSpB + 16);
                raRet = Memory.Read32(opSpB + 20);
                Scheduler.Cycles -= (long)CPUTiming.SequentialSaving(opSpB, 6, false);
                ctx.R13 = (uint)(opSpA + 24);
                Scheduler.Cycles += (long)CPUTiming.JumpCycles(raRet, (raRet & 1u) != 0);
                if ((raRet & ~1u) == savedLrMask) goto L_Exit;
                switch (raRet & ~1u)
                {
                    case 0x020CBF62u: goto L_020CBF62;
                    case 0x020CBF7Au: goto L_020CBF7A;
                    case 0x020CBF7Cu: goto L_020CBF7C;
                }
            } while ((raRet & ~1u) == 0x020CBF84u);
            // Same range check as the first routine, here covering 0x020CBF5A up to 0x020CBF90.
            if ((raRet & ~1u) - 0x020CBF5Au < 54u)
                throw Recomp.JumpError("FUN_020CBF58", 0x020CBF8A, raRet);
            spTmpRet = (uint)ctx.R14;
            Recomp.IndirectJump(ctx, raRet);
            Recomp.TailJump(ctx, spTmpRet, savedLrMask);
        // Same Thumb-state update from bit 0 of the return address as the first routine's exit.
        L_Exit:
            ctx.WriteCPSR(((ctx.CPSR & 0xFFFFFFDFu) | ((raRet & 1u) << 5)), 0xFF);
        }
    }
}
