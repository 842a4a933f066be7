/*
 * Two Thumb routines run against an emulated ARM9 register set, and both have the same shape. Each
 * pushes R4–R6 and LR, fills fields of the structure in R0 from the record in R1, and calls
 * FUN_0202F5DC. It then stores that call's result at offset 40 and passes the structure, R2 and R3
 * on to FUN_02070428. The second routine also merges one global word into another and clears a
 * flag bit in the record before its first call. Both add to the shared Cycles counter, service due
 * events on entry, and can re-enter midway through the labels placed after each inner call.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.CPUTiming;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 is the structure base and is kept in R5. R2 is kept in R4 and R3 in R6, so both
        /// survive the first call and can be passed to FUN_02070428.
        /// </summary>
        public static void FUN_020703B0(RecompContext ctx) {
            NoteEntry(0x020703B0);
            // Bit 0 is cleared so the entry LR can be compared with the popped return address,
            // which may carry the Thumb bit.
            uint LR = ctx.R14 & 0xFFFFFFFEu;
            // Pending resume from an inner call?
            if (HasPendingResume) {
                // On resume the saved registers are already on the emulated stack, so the prologue
                // is skipped and control jumps to the label after the matching call.
                if (TakePendingResume(0x020703CE)) goto Resume_0x020703CE;
                if (TakePendingResume(0x020703DA)) goto Resume_0x020703DA;
            }
            // Block cycle counting.
            Cycles += FetchCycles(0x020703A0, 8, thumb: true) + FetchCycles(0x020703C0, 7, thumb: true);
            NoteBlock(ctx, 0x020703B0);
            // Events are checked once per block, only when accumulated cycles reach NextEvent.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020703B0);
            uint R13_1 = ctx.R13;
            uint addr_0 = R13_1 - 16;
            // Lowest address holds R4, then R5, R6 and LR; the pops at the epilogue read them back
            // in the same order.
            Write32(addr_0, ctx.R4);
            Write32(addr_0+4, ctx.R5);
            Write32(addr_0+8, ctx.R6);
            Write32(addr_0+12, ctx.R14);
            Cycles -= SequentialSaving(addr_0, 4, true);
            ctx.R13 = R13_1 - 16;
            ctx.R5 = ctx.R0;
            // This single zero is stored to both offset 56 and offset 60.
            ctx.R0 = (uint)(0x00000000);
            Write32(ctx.R5+36, ctx.R1);
            Write32(ctx.R5+56, ctx.R0);
            Write32(ctx.R5+60, ctx.R0);
            ctx.R0 = Word(ctx.R1+4);
            ctx.R4 = ctx.R2;
            Write32(ctx.R5+32, ctx.R0);
            ctx.R0 = ctx.R1;
            uint Rn_11 = ctx.R3;
            uint Rm_10 = (uint)(0x00000000);
            // Adding zero copies R3 into R6 and leaves both C and V false for any value; for
            // example, R3 = 0xFFFFFFFF gives res = 0xFFFFFFFF, which is not less than Rn, so C =
            // 0.
            uint res_12 = Rn_11 + Rm_10;
            ctx.C = res_12 < Rn_11;
            ctx.V = ((int)((Rn_11 ^ res_12) & (Rm_10 ^ res_12))) < 0;
            ctx.R6 = res_12;
            ctx.R1 = (uint)(0x00000001);
            // N and Z come from the constant 1, so both are false before the call.
            int res32_15 = (int)(0x00000001);
            ctx.N = res32_15 < 0;
            ctx.Z = res32_15 == 0;
            ctx.R2 = 0x00000001;
            Cycles += JumpCycles(0x0202F5DC, thumb: true);
            // The return address is the resume point with bit 0 set: 0x020703CE | 1 = 0x020703CF,
            // which marks a Thumb return.
            ctx.R14 = 0x020703CF;
            PushActiveCall(0x020703CE);
            Funcs.FUN_0202F5DC(ctx);
            PopActiveCall();
            // If unwinding is underway and this frame is not the resume target, the routine
            // returns without popping, leaving the saved registers on the stack.
            if (IsUnwinding && !TryResumeAt(0x020703CE)) return;
            Resume_0x020703CE:
            Cycles += FetchCycles(0x020703C0, 6, thumb: true);
            Write32(ctx.R5+40, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            // Here R2 gets the saved R3 with all four flags set from it: N is its sign bit, Z is
            // set only if it is zero, and C and V are always false. For example, 0 gives Z = 1.
            uint Rn_16 = ctx.R6;
            uint Rm_17 = (uint)(0x00000000);
            uint res_19 = Rn_16 + Rm_17;
            ctx.N = (int)res_19 < 0;
            ctx.Z = res_19 == 0;
            ctx.C = res_19 < Rn_16;
            ctx.V = ((int)((Rn_16 ^ res_19) & (Rm_17 ^ res_19))) < 0;
            ctx.R2 = res_19;
            Cycles += JumpCycles(0x02070428, thumb: true);
            ctx.R14 = 0x020703DB;
            PushActiveCall(0x020703DA);
            Funcs.FUN_02070428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020703DA)) return;
            Resume_0x020703DA:
            Cycles += 1 + FetchCycles(0x020703C0, 1, thumb: true);
            addr_0 = ctx.R13;
            ctx.R4 = Read32(addr_0);
            ctx.R5 = Read32(addr_0+4);
            ctx.R6 = Read32(addr_0+8);
            uint val_18 = Read32(addr_0+12);
            Cycles -= SequentialSaving(addr_0, 4, false);
            ctx.R13 = addr_0 + 16;
            Cycles += JumpCycles(val_18, (val_18&1)!=0);
            // A popped address that differs from the entry LR is not treated as a plain return. A
            // target inside this routine's own body raises JumpError, and any other target is run
            // through IndirectJump and TailJump.
            if ((val_18 & 0xFFFFFFFEu) != LR) {
                if ((val_18 & 0xFFFFFFFEu) >= 0x020703B2 && (val_18 & 0xFFFFFFFEu) <= 0x020703DB) {
                    throw JumpError("FUN_020703B0", 0x020703DA, val_18);
                }
                uint oldLr = ctx.R14;
                IndirectJump(ctx, val_18);
                TailJump(ctx, oldLr, LR);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address. For example, the
            // return address = 0x020703CF gives T = 1.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_18 & 1) << 5), 255);
        }

        /// <summary>
        /// This routine has the same flow as FUN_020703B0 but adds the global merge and the flag
        /// clear, and it passes R1 = 0 rather than 1 to FUN_0202F5DC.
        /// </summary>
        public static void FUN_020703DC(RecompContext ctx) {
            NoteEntry(0x020703DC);
            uint LR = ctx.R14 & 0xFFFFFFFEu;
            // Pending resume from an inner call?
            if (HasPendingResume) {
                if (TakePendingResume(0x0207040E)) goto Resume_0x0207040E;
                if (TakePendingResume(0x0207041A)) goto Resume_0x0207041A;
            }
            // Block cycle counting.
            Cycles += FetchCycles(0x020703C0, 2, thumb: true) + FetchCycles(0x020703E0, 16, thumb: true) + FetchCycles(0x02070400, 7, thumb: true);
            NoteBlock(ctx, 0x020703DC);
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x020703DC);
            uint R13_1 = ctx.R13;
            uint addr_0 = R13_1 - 16;
            Write32(addr_0, ctx.R4);
            Write32(addr_0+4, ctx.R5);
            Write32(addr_0+8, ctx.R6);
            Write32(addr_0+12, ctx.R14);
            Cycles -= SequentialSaving(addr_0, 4, true);
            ctx.R13 = R13_1 - 16;
            ctx.R5 = ctx.R0;
            ctx.R0 = (uint)(0x00000000);
            ctx.R4 = ctx.R2;
            uint Rn_11 = ctx.R3;
            uint Rm_10 = (uint)(0x00000000);
            uint res_12 = Rn_11 + Rm_10;
            ctx.C = res_12 < Rn_11;
            ctx.V = ((int)((Rn_11 ^ res_12) & (Rm_10 ^ res_12))) < 0;
            ctx.R6 = res_12;
            Cycles += ReadWordCycles(0x0207041C);
            // Both constants are literal-pool words, and the two ReadWordCycles calls charge for
            // those reads.
            ctx.R3 = 0x021286D0;
            Cycles += ReadWordCycles(0x02070420);
            ctx.R2 = 0x0212183C;
            Write32(ctx.R5+56, ctx.R0);
            Write32(ctx.R5+60, ctx.R0);
            ctx.R0 = Word(ctx.R3);
            ctx.R2 = Word(ctx.R2);
            // The word at 0x0212183C is ORed into the word at 0x021286D0 and written back, so bits
            // can only be set by this step.
            ctx.R0 = ctx.R0 | ctx.R2;
            Write32(ctx.R3, ctx.R0);
            Write32(ctx.R5+36, ctx.R1);
            ctx.R0 = Word(ctx.R1+4);
            Write32(ctx.R5+32, ctx.R0);
            ctx.R2 = Halfword(ctx.R1+10);
            Cycles += ReadWordCycles(0x02070424);
            ctx.R0 = (uint)(0x0000FFEF);
            // Masking with 0xFFEF clears bit 4 and keeps the other bits; for example, 0x0031
            // becomes 0x0021.
            ctx.R0 = ctx.R0 & ctx.R2;
            Write16(ctx.R1+10, (ushort)ctx.R0);
            // Reading offset 36 yields the R1 value just stored there, so the first argument to
            // FUN_0202F5DC is again the record pointer.
            ctx.R0 = Word(ctx.R5+36);
            ctx.R1 = (uint)(0x00000000);
            int res32_15 = (int)(0x00000001);
            ctx.N = res32_15 < 0;
            ctx.Z = res32_15 == 0;
            ctx.R2 = 0x00000001;
            Cycles += JumpCycles(0x0202F5DC, thumb: true);
            ctx.R14 = 0x0207040F;
            PushActiveCall(0x0207040E);
            Funcs.FUN_0202F5DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207040E)) return;
            Resume_0x0207040E:
            Cycles += FetchCycles(0x02070400, 6, thumb: true);
            Write32(ctx.R5+40, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            uint Rn_16 = ctx.R6;
            uint Rm_17 = (uint)(0x00000000);
            uint res_19 = Rn_16 + Rm_17;
            ctx.N = (int)res_19 < 0;
            ctx.Z = res_19 == 0;
            ctx.C = res_19 < Rn_16;
            ctx.V = ((int)((Rn_16 ^ res_19) & (Rm_17 ^ res_19))) < 0;
            ctx.R2 = res_19;
            Cycles += JumpCycles(0x02070428, thumb: true);
            ctx.R14 = 0x0207041B;
            PushActiveCall(0x0207041A);
            Funcs.FUN_02070428(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0207041A)) return;
            Resume_0x0207041A:
            Cycles += 1 + FetchCycles(0x02070400, 1, thumb: true);
            addr_0 = ctx.R13;
            ctx.R4 = Read32(addr_0);
            ctx.R5 = Read32(addr_0+4);
            ctx.R6 = Read32(addr_0+8);
            uint val_18 = Read32(addr_0+12);
            Cycles -= SequentialSaving(addr_0, 4, false);
            ctx.R13 = addr_0 + 16;
            Cycles += JumpCycles(val_18, (val_18&1)!=0);
            if ((val_18 & 0xFFFFFFFEu) != LR) {
                // The range covers this routine's body after its first halfword, through
                // 0x02070427.
                if ((val_18 & 0xFFFFFFFEu) >= 0x020703DE && (val_18 & 0xFFFFFFFEu) <= 0x02070427) {
                    throw JumpError("FUN_020703DC", 0x0207041A, val_18);
                }
                uint oldLr = ctx.R14;
                IndirectJump(ctx, val_18);
                TailJump(ctx, oldLr, LR);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((val_18 & 1) << 5), 255);
        }

    }
}
