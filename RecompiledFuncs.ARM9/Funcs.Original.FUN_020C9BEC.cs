/*
 * Runs an emulated ARM9 Thumb routine that writes a run of bits into a byte buffer, highest bit
 * first. R0 points to a structure: the word at offset 0 is the buffer base, offset 4 is a limit,
 * and offset 8 is the current bit position. R1 is the bit count and R2 is the value. The value is
 * shifted so its low bits sit at the top of R14. Each loop pass then sets or clears one bit in the
 * byte the position selects and advances the position word. Cycles are charged to Scheduler.Cycles
 * block by block, and the labels double as resume points.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // Block entry points: 0x020C9BEC, 0x020C9C02, 0x020C9C16, 0x020C9C52, 0x020C9C7E, 0x020C9C8C
        public static void FUN_020C9BEC(RecompContext ctx)
        {
            Recomp.NoteEntry(34380780u);
            // The Thumb bit is dropped so the final return target can be compared with the
            // caller's return address.
            var savedLR = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                // Each value is a block entry address from the list above, in decimal. A pending
                // resume skips the prologue and re-enters at that label, relying on the registers
                // and frame from the earlier run.
                if (Recomp.TakePendingResume(34380802u)) goto L0;
                if (Recomp.TakePendingResume(34380822u)) goto L1;
                if (Recomp.TakePendingResume(34380882u)) goto L2;
                if (Recomp.TakePendingResume(34380926u)) goto L3;
                if (Recomp.TakePendingResume(34380940u)) goto L4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34380768, 9, true);
            Recomp.NoteBlock(ctx, 34380780u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34380780u); }
            // Pushes R1–R7 and R14 as one 32-byte frame, lowest register lowest; the epilogue pops
            // the same eight words in the same order.
            var sp_old_20_0 = ctx.R13;
            var sp_20_0 = sp_old_20_0 - 32;
            Memory.Write32(sp_20_0 + 0, ctx.R1);
            Memory.Write32(sp_20_0 + 4, ctx.R2);
            Memory.Write32(sp_20_0 + 8, ctx.R3);
            Memory.Write32(sp_20_0 + 12, ctx.R4);
            Memory.Write32(sp_20_0 + 16, ctx.R5);
            Memory.Write32(sp_20_0 + 20, ctx.R6);
            Memory.Write32(sp_20_0 + 24, ctx.R7);
            Memory.Write32(sp_20_0 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_20_0, 8, true); // STMDB SP!
            ctx.R13 = sp_old_20_0 - 32;
            // R6 keeps the structure pointer for the whole routine, R0 becomes the bit count, and
            // R14 takes the value.
            ctx.R6 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R1 = Loads.Word((ctx.R6 + 8));
            ctx.R14 = ctx.R2;
            ctx.R2 = Loads.Word((ctx.R6 + 4));
            {
                var rn = ctx.R1;
                var op2 = ctx.R0;
                var rd = rn + op2;
                ctx.R1 = rn + op2; // ADDS
            }
            var rn_390 = ctx.R1;
            var op2_390 = ctx.R2;
            var rd_389 = rn_390 - op2_390;
            // Only N and V are needed for the signed less-than test. Position 100, count 5 and
            // limit 200 give 105 < 200, so the count is kept.
            ctx.N = (int)rd_389 < 0; ctx.V = (int)((rn_390 ^ op2_390) & (rn_390 ^ rd_389)) < 0;
            if (ctx.N != ctx.V) // BLT
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34380802, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34380768, 1, true) + CPUTiming.FetchCycles(34380800, 1, true); // ahead-of-time fetch adjust (branch not taken)
                // When position plus count is not below the word at offset 4, R0 is recomputed as
                // that word minus 1, minus the old R0.
                ctx.R1 = ctx.R2 - 1u;
                ctx.R0 = ctx.R1 - ctx.R0;
            }
    L0: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34380800, 10, true);
            // R14 = value << (32 − count) moves the value's low bits to the top of the register:
            // count 3 and value 0b101 give 0xA0000000.
            ctx.R1 = 32u;
            {
                var rn = ctx.R1;
                var op2 = ctx.R0;
                var rd = rn - op2;
                ctx.C = (uint)rn >= (uint)op2; // SUBS
                ctx.R2 = rn - op2; // SUBS
            }
            ctx.R1 = ctx.R14;
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF); // LSLS Rd, Rs
            ctx.R14 = ctx.R1;
            ctx.R1 = ctx.R6;
            ctx.R1 = ctx.R1 + 8; // ADDS
            // R4 counts written bits from zero. R12 holds the address of the position word, which
            // is re-read and stored after every bit.
            ctx.R4 = 0u;
            ctx.R12 = ctx.R1;
            Scheduler.Cycles += CPUTiming.JumpCycles(34380940, true);
            goto L4;
    L1: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34380800, 5, true) + CPUTiming.FetchCycles(34380832, 3, true);
            Recomp.NoteBlock(ctx, 34380822u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 34380822u); }
            // Tests bit (31 − R4) of R14, so bit 31 goes out first, then bit 30, and so on.
            ctx.R1 = 31u;
            {
                var rn = ctx.R1;
                var op2 = ctx.R4;
                var rd = rn - op2;
                ctx.C = (uint)rn >= (uint)op2; // SUBS
                ctx.R1 = rn - op2; // SUBS
            }
            ctx.R2 = ctx.R14;
            ctx.R2 = Shifter.ASR(ctx.R2, ctx.R1 & 0xFF); // ASRS Rd, Rs
            ctx.R1 = 1u;
            {
                var rn = ctx.R1;
                var op2 = ctx.R2;
                var rd = rn & op2;
                ctx.Z = (uint)rd == 0; // ANDS
            }
            ctx.R1 = Loads.Word((ctx.R6 + 8));
            if (ctx.Z) // BEQ
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34380882, true);
            }
            else
            {
                Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34380832, 13, true) + CPUTiming.FetchCycles(34380864, 9, true); // ahead-of-time fetch adjust (branch not taken)
                // Signed division by 8: for a negative position, (R1 >> 2) >>> 29 adds 7 so the
                // shift rounds toward zero. Position 10 gives byte index R7 = 1.
                ctx.R2 = (uint)((int)ctx.R1 >> 2);
                ctx.R2 = (uint)ctx.R2 >> 29;
                {
                    var rn = ctx.R1;
                    var rd = rn + ctx.R2;
                    ctx.R2 = rn + ctx.R2; // ADDS
                }
                ctx.R3 = Loads.Word(ctx.R6);
                ctx.R7 = (uint)((int)ctx.R2 >> 3);
                ctx.R2 = Memory.Read8((ctx.R3 + ctx.R7));
                // The shift, subtract, rotate and add sequence yields the signed remainder of
                // position mod 8; for position 10 it is 2.
                ctx.R5 = ctx.R1 << 29;
                Memory.Write32((ctx.R13), ctx.R2);
                ctx.R2 = (uint)ctx.R1 >> 31;
                {
                    var rn = ctx.R5;
                    var op2 = ctx.R2;
                    var rd = rn - op2;
                    ctx.C = (uint)rn >= (uint)op2; // SUBS
                    ctx.R5 = rn - op2; // SUBS
                }
                ctx.R1 = 29u;
                ctx.R5 = Shifter.ROR(ctx.R5, ctx.R1 & 0xFF); // RORS Rd, Rs
                {
                    var rn = ctx.R2;
                    var op2 = ctx.R5;
                    var rd = rn + op2;
                    ctx.R2 = rn + op2; // ADDS
                }
                // The mask is 1 << (7 − remainder), so stream bit 0 lands in bit 7 of the byte.
                // Position 10 gives 0x20, which is ORed into the byte parked at SP.
                ctx.R1 = 7u;
                {
                    var rn = ctx.R1;
                    var op2 = ctx.R2;
                    var rd = rn - op2;
                    ctx.C = (uint)rn >= (uint)op2; // SUBS
                    ctx.R2 = rn - op2; // SUBS
                }
                ctx.R1 = 1u;
                ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF); // LSLS Rd, Rs
                ctx.R1 = ctx.R1 << 24;
                ctx.R2 = (uint)ctx.R1 >> 24;
                ctx.R1 = Loads.Word((ctx.R13));
                {
                    var rn = ctx.R1;
                    var rd = rn | ctx.R2;
                    ctx.R1 = rn | ctx.R2; // ORRS
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(34380926, true);
                goto L3;
            }
    L2: ;
            // Clear path: the byte index and remainder are found as in the set path, but the mask
            // is inverted and cut to 8 bits so the AND clears only the chosen bit. Position 10
            // gives 0xDF.
            Scheduler.Cycles += 2 + CPUTiming.FetchCycles(34380864, 7, true) + CPUTiming.FetchCycles(34380896, 15, true);
            ctx.R2 = (uint)((int)ctx.R1 >> 2);
            ctx.R2 = (uint)ctx.R2 >> 29;
            {
                var rn = ctx.R1;
                var rd = rn + ctx.R2;
                ctx.R2 = rn + ctx.R2; // ADDS
            }
            ctx.R3 = Loads.Word(ctx.R6);
            ctx.R7 = (uint)((int)ctx.R2 >> 3);
            ctx.R2 = Memory.Read8((ctx.R3 + ctx.R7));
            ctx.R5 = ctx.R1 << 29;
            Memory.Write32((ctx.R13 + 4), ctx.R2);
            ctx.R2 = (uint)ctx.R1 >> 31;
            {
                var rn = ctx.R5;
                var op2 = ctx.R2;
                var rd = rn - op2;
                ctx.C = (uint)rn >= (uint)op2; // SUBS
                ctx.R5 = rn - op2; // SUBS
            }
            ctx.R1 = 29u;
            ctx.R5 = Shifter.ROR(ctx.R5, ctx.R1 & 0xFF); // RORS Rd, Rs
            {
                var rn = ctx.R2;
                var op2 = ctx.R5;
                var rd = rn + op2;
                ctx.R2 = rn + op2; // ADDS
            }
            ctx.R1 = 7u;
            {
                var rn = ctx.R1;
                var op2 = ctx.R2;
                var rd = rn - op2;
                ctx.C = (uint)rn >= (uint)op2; // SUBS
                ctx.R2 = rn - op2; // SUBS
            }
            ctx.R1 = 1u;
            ctx.R1 = Shifter.LSL(ctx.R1, ctx.R2 & 0xFF); // LSLS Rd, Rs
            ctx.R1 = ~ctx.R1;
            ctx.R1 = ctx.R1 << 24;
            ctx.R2 = (uint)ctx.R1 >> 24;
            ctx.R1 = Loads.Word((ctx.R13 + 4));
            {
                var rn = ctx.R1;
                var rd = rn & ctx.R2;
                ctx.R1 = rn & ctx.R2; // ANDS
            }
    L3: ;
            // Both paths meet here, with R1 the new byte, R3 the buffer base and R7 the byte
            // index.
            Scheduler.Cycles += CPUTiming.FetchCycles(34380896, 1, true) + CPUTiming.FetchCycles(34380928, 6, true);
            Memory.Write8((ctx.R3 + ctx.R7), (byte)ctx.R1);
            ctx.R1 = ctx.R12;
            ctx.R1 = Loads.Word((ctx.R1));
            ctx.R4 = ctx.R4 + 1; // ADDS
            ctx.R2 = ctx.R1 + 1;
            ctx.R1 = ctx.R12;
            Memory.Write32((ctx.R1), ctx.R2);
    L4: ;
            // Another bit is written while R4 < R0 as signed values. A count of zero or below goes
            // straight to the epilogue.
            do {
            Scheduler.Cycles += CPUTiming.FetchCycles(34380928, 2, true);
            var rn_398 = ctx.R4;
            var op2_398 = ctx.R0;
            var rd_397 = rn_398 - op2_398;
            ctx.N = (int)rd_397 < 0; ctx.Z = (uint)rd_397 == 0; ctx.C = (uint)rn_398 >= (uint)op2_398; ctx.V = (int)((rn_398 ^ op2_398) & (rn_398 ^ rd_397)) < 0;
            if (ctx.N != ctx.V) // BLT
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34380822, true);
                goto L1;
            }
            else
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34380928, 1, true);
                var sp_old_402_76 = ctx.R13;
                var sp_402_76 = sp_old_402_76;
                ctx.R1 = Memory.Read32(sp_402_76 + 0);
                ctx.R2 = Memory.Read32(sp_402_76 + 4);
                ctx.R3 = Memory.Read32(sp_402_76 + 8);
                ctx.R4 = Memory.Read32(sp_402_76 + 12);
                ctx.R5 = Memory.Read32(sp_402_76 + 16);
                ctx.R6 = Memory.Read32(sp_402_76 + 20);
                ctx.R7 = Memory.Read32(sp_402_76 + 24);
                var _c = Memory.Read32(sp_402_76 + 28);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp_402_76, 8, false); // LDMIA SP!
                ctx.R13 = sp_old_402_76 + 32;
                Scheduler.Cycles += CPUTiming.JumpCycles(_c, (_c & 1) != 0);
                // A return to the caller ends the routine. Any other target inside this function's
                // range goes to its label, and one that is not a block start raises JumpError.
                if ((_c & ~1u) == savedLR) goto L5;
                switch (_c & ~1u)
                {
                    case 34380802: goto L0;
                    case 34380822: goto L1;
                    case 34380882: goto L2;
                    case 34380926: goto L3;
                    default:
                        if ((_c & ~1u) - 34380782 < 164) throw Recomp.JumpError("FUN_020C9BEC", 34380944, _c);
                        break;
                    case 34380940: goto L4;
                }
                var savedLR_874 = ctx.R14;
                Recomp.IndirectJump(ctx, _c);
                Recomp.TailJump(ctx, savedLR_874, savedLR);
                L5: ;
                // CPSR bit 5 (the T bit) is copied from bit 0 of the return target, so an odd
                // address resumes in Thumb state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_c & 0x1u) << 5), 0xFF);
                return;
            }
            } while (true);
        }
    }
}
