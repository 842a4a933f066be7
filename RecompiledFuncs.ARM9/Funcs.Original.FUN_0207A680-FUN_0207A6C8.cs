/*
 * Two routines that work on the shared RecompContext registers, emulated Memory and the Scheduler
 * cycle counter. FUN_0207A680 saves R3–R7 and LR on the emulated stack and calls FUN_020185E8 with
 * R0−1 and R1. It then scans rows of R1 entries in the 16-byte-stride table at 0x021A4A08,
 * starting at the row numbered by that call's result and moving down. It returns the incoming R0
 * minus R1 for each all-zero row, stopping at the first nonzero entry. FUN_0207A6C8 maps a 16-bit
 * signed value plus one to itself, 13 or 14. Both charge cycles as they go and leave through a
 * check that returns, re-enters a label, or hands off to an outside address.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes R0 as the starting total and R1 as the row width. Example: R0=100, R1=4, call
        /// result 3. Rows 3 and 2 are all zero, so the total drops to 92. Row 1 has a nonzero
        /// entry, so 92 is returned.
        /// </summary>
        public static void FUN_0207A680(RecompContext ctx) {
            Recomp.NoteEntry(0x0207A680);
            // LR with the Thumb bit cleared; each exit compares its return target with this to
            // tell a plain return from a jump elsewhere.
            var returnAddress = ctx.R14 & ~1u;
            // A resumed unwind restarts at the recorded label instead of the entry, so the
            // prologue and stack push are not repeated.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0207A68C)) goto loc_0207A68C;
                if (Recomp.TakePendingResume(0x0207A694)) goto loc_0207A694;
                if (Recomp.TakePendingResume(0x0207A69C)) goto loc_0207A69C;
                if (Recomp.TakePendingResume(0x0207A6AA)) goto loc_0207A6AA;
                if (Recomp.TakePendingResume(0x0207A6AE)) goto loc_0207A6AE;
                if (Recomp.TakePendingResume(0x0207A6B8)) goto loc_0207A6B8;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A680, 6, true);
            Recomp.NoteBlock(ctx, 0x0207A680);
            // Due scheduler events are serviced at block starts once Cycles reaches NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0207A680);
            }
            // Builds a 24-byte frame with R3 at the lowest address and LR at +20, the layout both
            // epilogues pop.
            var oldSP = ctx.R13;
            var newSP = oldSP - 24;
            Memory.Write32(newSP, ctx.R3);
            Memory.Write32(newSP + 4, ctx.R4);
            Memory.Write32(newSP + 8, ctx.R5);
            Memory.Write32(newSP + 12, ctx.R6);
            Memory.Write32(newSP + 16, ctx.R7);
            Memory.Write32(newSP + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSP, 6, true);
            ctx.R13 = oldSP - 24;
            // R7 holds the running total that is returned; R0 becomes R7−1 for the call, and R4
            // keeps R1 as the row width.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R7 - 1;
            var op1 = ctx.R1;
            var op2 = 0u;
            var result = op1 + op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < op1;
            ctx.V = (int)((op1 ^ result) & (op2 ^ result)) < 0;
            ctx.R4 = result;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
            // 0x0207A68D is the resume address 0x0207A68C with bit 0 set for Thumb, so the callee
            // comes back to loc_0207A68C.
            ctx.R14 = 0x0207A68D;
            Recomp.PushActiveCall(0x0207A68C);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            // After an unwind begun in the callee, this frame continues only if the unwind targets
            // 0x0207A68C; otherwise it returns and lets the unwind propagate.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0207A68C)) {
                return;
            }
            loc_0207A68C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A680, 4, true);
            // The call's result is both the row count (R12) and the first row index (R2); R3
            // counts finished rows from zero.
            ctx.R12 = ctx.R0;
            ctx.R2 = ctx.R0;
            ctx.R3 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A6B8, true);
            goto loc_0207A6B8;
            loc_0207A694:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A680, 4, true);
            Recomp.NoteBlock(ctx, 0x0207A694);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0207A694);
            }
            // R5 = R2·R4 is the flat index of the row's first entry, and R6 is the column; e.g.
            // R2=3, R4=4 gives R5=12.
            ctx.R5 = ctx.R2;
            var op1k = ctx.R4;
            var op2k = ctx.R5;
            var resulk = op1k * op2k;
            ctx.R5 = resulk;
            ctx.R6 = 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A6AE, true);
            goto loc_0207A6AE;
            loc_0207A69C:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A680, 2, true) + CPUTiming.FetchCycles(0x0207A6A0, 3, true);
            Recomp.NoteBlock(ctx, 0x0207A69C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0207A69C);
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207A6C4);
            // Entry R5 sits at 0x021A4A08 + R5·16, and only its first word is tested.
            ctx.R0 = 0x021A4A08;
            ctx.R1 = ctx.R5 << 4;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            var opr = ctx.R0;
            ctx.Z = opr == 0;
            // A zero word moves to the next entry; a nonzero word ends the scan with the current
            // total.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A6AA, true);
                goto loc_0207A6AA;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207A6A0, 2, true);
            // R0 takes the total from R7 before the pop restores the caller's R7.
            var op1l = ctx.R7;
            var op2l = 0u;
            var resull = op1l + op2l;
            ctx.N = (int)resull < 0;
            ctx.Z = resull == 0;
            ctx.C = resull < op1l;
            ctx.V = (int)((op1l ^ resull) & (op2l ^ resull)) < 0;
            ctx.R0 = resull;
            // Pops the entry frame; the saved LR becomes the jump target and is not written back
            // to R14.
            var oldSPl = ctx.R13;
            var newSPl = oldSPl;
            ctx.R3 = Memory.Read32(newSPl);
            ctx.R4 = Memory.Read32(newSPl + 4);
            ctx.R5 = Memory.Read32(newSPl + 8);
            ctx.R6 = Memory.Read32(newSPl + 12);
            ctx.R7 = Memory.Read32(newSPl + 16);
            var targetl = Memory.Read32(newSPl + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(newSPl, 6, false);
            ctx.R13 = oldSPl + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetl, (targetl & 1) != 0);
            // Other targets are dispatched: this method's labels by goto, other addresses inside
            // the method as a jump error, and outside addresses through IndirectJump and TailJump.
            if ((targetl & ~1u) != returnAddress) {
                uint __tail = targetl & ~1u;
                switch (__tail) {
                    case 0x0207A694: goto loc_0207A694;
                    case 0x0207A69C: goto loc_0207A69C;
                    case 0x0207A6AA: goto loc_0207A6AA;
                    case 0x0207A6AE: goto loc_0207A6AE;
                    case 0x0207A6B8: goto loc_0207A6B8;
                    default: {
                        // The unsigned test covers 0x0207A682 through 0x0207A6C7, since
                        // 0x0207A682+70 is 0x0207A6C8; lower addresses wrap to a large value and
                        // go to IndirectJump.
                        if ((((targetl & ~1u) - 0x0207A682) < 70)) {
                            throw Recomp.JumpError("FUN_0207A680", 0x0207A6A8, targetl);
                        }
                        var returnAddressl = ctx.R14;
                        Recomp.IndirectJump(ctx, targetl);
                        Recomp.TailJump(ctx, returnAddressl, returnAddress);
                        break;
                    }
                }
            }
            // CPSR bit 5 (Thumb) is taken from bit 0 of the return address, so return state follows
            // the caller.
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((targetl & 1) << 5), 0xFF);
            return;
            loc_0207A6AA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6A0, 2, true);
            // The flat index and the column step together.
            ctx.R5 = ctx.R5 + 1;
            ctx.R6 = ctx.R6 + 1;
            loc_0207A6AE:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6A0, 2, true);
            var op1m = ctx.R6;
            var op2m = ctx.R4;
            var resulm = op1m - op2m;
            ctx.N = (int)resulm < 0;
            ctx.V = (int)((op1m ^ op2m) & (op1m ^ resulm)) < 0;
            // N != V after R6−R4 means R6 < R4 signed, so a zero or negative width scans no
            // columns.
            if (ctx.N != ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A69C, true);
                goto loc_0207A69C;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6A0, 3, true);
            // The whole row was zero, so the code moves down one row, takes the width off the
            // total and counts the row.
            ctx.R2 = ctx.R2 - 1;
            ctx.R7 = ctx.R7 - ctx.R4;
            ctx.R3 = ctx.R3 + 1;
            loc_0207A6B8:;
            uint targeto;
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6A0, 3, true);
                ctx.R0 = ctx.R12;
                var op1n = ctx.R3;
                var op2n = ctx.R0;
                var resun = op1n - op2n;
                ctx.N = (int)resun < 0;
                ctx.V = (int)((op1n ^ op2n) & (op1n ^ resun)) < 0;
                // Rows remain while R3 < R12 signed; a count of zero or less reads nothing and
                // returns the original R0.
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A694, true);
                    goto loc_0207A694;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207A6A0, 1, true) + CPUTiming.FetchCycles(0x0207A6C0, 1, true);
                var op1o = ctx.R7;
                var op2o = 0u;
                var resulo = op1o + op2o;
                ctx.N = (int)resulo < 0;
                ctx.Z = resulo == 0;
                ctx.C = resulo < op1o;
                ctx.V = (int)((op1o ^ resulo) & (op2o ^ resulo)) < 0;
                ctx.R0 = resulo;
                var oldSPo = ctx.R13;
                var newSPo = oldSPo;
                ctx.R3 = Memory.Read32(newSPo);
                ctx.R4 = Memory.Read32(newSPo + 4);
                ctx.R5 = Memory.Read32(newSPo + 8);
                ctx.R6 = Memory.Read32(newSPo + 12);
                ctx.R7 = Memory.Read32(newSPo + 16);
                targeto = Memory.Read32(newSPo + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(newSPo, 6, false);
                ctx.R13 = oldSPo + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(targeto, (targeto & 1) != 0);
                // A matching target goes straight to the shared CPSR update and return.
                if ((targeto & ~1u) == returnAddress) goto loc_0207A6EE;
                {
                    uint __tail = targeto & ~1u;
                    switch (__tail) {
                        case 0x0207A694: goto loc_0207A694;
                        case 0x0207A69C: goto loc_0207A69C;
                        case 0x0207A6AA: goto loc_0207A6AA;
                        case 0x0207A6AE: goto loc_0207A6AE;
                        default: break;
                    }
                }
            } while ((targeto & ~1u) == 0x0207A6B8);
            // Same in-method range check as the early exit, reported at this exit's address.
            if ((((targeto & ~1u) - 0x0207A682) < 70)) {
                throw Recomp.JumpError("FUN_0207A680", 0x0207A6C0, targeto);
            }
            var returnAddresso = ctx.R14;
            Recomp.IndirectJump(ctx, targeto);
            Recomp.TailJump(ctx, returnAddresso, returnAddress);
            loc_0207A6EE:;
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((targeto & 1) << 5), 0xFF);
            return;
        }
        /// <summary>
        /// Returns R0+1, sign-extended from 16 bits, if it is 12 or less. Values from 13 to 15
        /// return 13, and larger values return 14.
        /// </summary>
        public static void FUN_0207A6C8(RecompContext ctx) {
            Recomp.NoteEntry(0x0207A6C8);
            var returnAddress = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0207A6DA)) goto loc_0207A6DA;
                if (Recomp.TakePendingResume(0x0207A6DC)) goto loc_0207A6DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6C0, 5, true);
            Recomp.NoteBlock(ctx, 0x0207A6C8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 0x0207A6C8);
            }
            ctx.R0 = ctx.R0 + 1;
            // Shifting left then arithmetic right by 16 sign-extends the low half. Input 0xFFFF
            // becomes 0, and 0x7FFF becomes 0xFFFF8000 (−32768).
            ctx.R0 = ctx.R0 << 16;
            ctx.R0 = (uint)((int)ctx.R0 >> 16);
            var op1 = ctx.R0;
            var op2 = 0xCu;
            var result = op1 - op2;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = op1 >= op2;
            ctx.V = (int)((op1 ^ op2) & (op1 ^ result)) < 0;
            // Z or N != V is signed less-or-equal, so values up to 12, negatives included, return
            // unchanged through loc_0207A6DC.
            if (ctx.Z || (ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A6DC, true);
                goto loc_0207A6DC;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6C0, 2, true);
            var op1k = ctx.R0;
            var op2k = 0xFu;
            var resulk = op1k - op2k;
            ctx.N = (int)resulk < 0;
            ctx.Z = resulk == 0;
            ctx.C = op1k >= op2k;
            ctx.V = (int)((op1k ^ op2k) & (op1k ^ resulk)) < 0;
            if (ctx.Z || (ctx.N != ctx.V)) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0207A6DA, true);
                goto loc_0207A6DA;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6C0, 2, true);
            // Above 15 the result is 14; input 20 becomes 21 and returns 14.
            var opr = 14u;
            ctx.N = (int)opr < 0;
            ctx.Z = opr == 0;
            ctx.R0 = opr;
            // No frame is kept, so the return goes to the live LR.
            var targetk = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(targetk, (targetk & 1) != 0);
            if ((targetk & ~1u) != returnAddress) {
                uint __tail = targetk & ~1u;
                switch (__tail) {
                    case 0x0207A6DA: goto loc_0207A6DA;
                    case 0x0207A6DC: goto loc_0207A6DC;
                    default: {
                        // The test rejects LR values from 0x0207A6CA to 0x0207A6DD as jumps into
                        // the middle of this method.
                        if ((((targetk & ~1u) - 0x0207A6CA) < 20)) {
                            throw Recomp.JumpError("FUN_0207A6C8", 0x0207A6D8, targetk);
                        }
                        var returnAddressk = ctx.R14;
                        Recomp.IndirectJump(ctx, targetk);
                        Recomp.TailJump(ctx, returnAddressk, returnAddress);
                        break;
                    }
                }
            }
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
            loc_0207A6DA:;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6C0, 1, true);
            var opj = 13u;
            ctx.N = (int)opj < 0;
            ctx.Z = opj == 0;
            ctx.R0 = opj;
            loc_0207A6DC:;
            uint opi;
            // The loop repeats only while LR points back at 0x0207A6DC, and an LR of 0x0207A6DA
            // re-enters through the switch.
            do {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0207A6C0, 1, true);
                opi = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(opi, (opi & 1) != 0);
                if ((opi & ~1u) == returnAddress) goto loc_0207A6EE;
                {
                    uint __tail = opi & ~1u;
                    switch (__tail) {
                        case 0x0207A6DA: goto loc_0207A6DA;
                        default: break;
                    }
                }
            } while ((opi & ~1u) == 0x0207A6DC);
            if ((((opi & ~1u) - 0x0207A6CA) < 20)) {
                throw Recomp.JumpError("FUN_0207A6C8", 0x0207A6DC, opi);
            }
            var returnAddressi = ctx.R14;
            Recomp.IndirectJump(ctx, opi);
            Recomp.TailJump(ctx, returnAddressi, returnAddress);
            loc_0207A6EE:;
            ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}
