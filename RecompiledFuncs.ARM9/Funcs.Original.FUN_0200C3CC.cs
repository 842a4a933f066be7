/*
 * Runs one Thumb routine against the emulated ARM9 state in ctx. It saves R4–R6 and the return
 * address on the emulated stack, keeps the incoming R0, R1 and R2 in R6, R5 and R4, and calls
 * FUN_0200ACBC. A nonzero R0 from that call is returned at once. Otherwise the routine returns 6
 * when R1 is above 3, or when R1 is nonzero and R2 is zero. Failing those, it calls FUN_02003B9C
 * (only when R1 is nonzero), then FUN_0200AB88 and FUN_0200ABE0 in turn, and returns the last
 * call's nonzero R0 or else 2. Each call is bracketed by PushActiveCall/PopActiveCall and a resume
 * check, so a later entry with a pending resume can continue at the matching label.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;


public static partial class Funcs {
    public static partial class Original {
        public static void FUN_0200C3CC(RecompContext ctx) {
            NoteEntry(0x0200C3CC);
            // Caller's return address with bit 0 (the Thumb flag) cleared; each epilogue compares
            // the popped return address against it to tell a plain return from a jump elsewhere.
            var addr1 = ctx.R14 & ~1U;
            // When a resume is pending for one of these addresses, control goes straight to that
            // label, skipping the prologue and the stack pushes made on the first entry.
            if (HasPendingResume) {
                if (TakePendingResume(0x0200C3D8U)) goto L0x0200C3D8;
                if (TakePendingResume(0x0200C3E4U)) goto L0x0200C3E4;
                if (TakePendingResume(0x0200C3F0U)) goto L0x0200C3F0;
                if (TakePendingResume(0x0200C3F8U)) goto L0x0200C3F8;
                if (TakePendingResume(0x0200C400U)) goto L0x0200C400;
                if (TakePendingResume(0x0200C40EU)) goto L0x0200C40E;
                if (TakePendingResume(0x0200C414U)) goto L0x0200C414;
            }
            Cycles += CPUTiming.FetchCycles(0x0200c3c0, 6, true);
            NoteBlock(ctx, 0x0200C3CC);
            // Pending scheduler events run once the cycle count reaches NextEvent, before any
            // register of this routine changes.
            if (Cycles >= NextEvent) HandleEvents(ctx, 0x0200C3CC);
            var addr2 = ctx.R13;
            // Pushes R4, R5, R6 and LR at ascending addresses below SP, the layout that all three
            // epilogues pop back in the same order.
            NTRModern.ARM9.Memory.Write32(addr2 - 0x10, ctx.R4);
            NTRModern.ARM9.Memory.Write32(addr2 - 0xc, ctx.R5);
            NTRModern.ARM9.Memory.Write32(addr2 - 0x8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(addr2 - 0x4, ctx.R14);
            Cycles -= CPUTiming.SequentialSaving(addr2 - 0x10, 4, true);
            ctx.R13 = addr2 - 0x10;
            ctx.R6 = ctx.R0;
            ctx.R5 = ctx.R1;
            var reg1 = ctx.R2;
            var val1 = 0U;
            var res1 = reg1 + val1;
            // Copies R2 into R4 with flag updates; adding 0 always leaves C and V clear.
            ctx.N = (int)res1 < 0; ctx.Z = res1 == 0; ctx.C = res1 < reg1; ctx.V = (int)((reg1 ^ res1) & (val1 ^ res1)) < 0;
            ctx.R4 = res1;
            Cycles += CPUTiming.JumpCycles(0x0200acbc, true);
            // Return address 0x0200C3D8 with bit 0 set, marking a Thumb-state return.
            ctx.R14 = 0x0200c3d9;
            PushActiveCall(0x0200C3D8);
            Funcs.FUN_0200ACBC(ctx);
            PopActiveCall();
            // After the callee, an unwind that cannot resume at this address leaves the routine
            // without running the rest.
            if (IsUnwinding && !TryResumeAt(0x0200C3D8)) return;
            L0x0200C3D8:;
            Cycles += CPUTiming.FetchCycles(0x0200c3c0, 2, true);
            var reg2 = ctx.R0;
            var val2 = 0U;
            var res2 = reg2 - val2;
            ctx.N = (int)res2 < 0; ctx.Z = res2 == 0; ctx.C = reg2 >= val2; ctx.V = (int)((reg2 ^ val2) & (reg2 ^ res2)) < 0;
            // A nonzero result from FUN_0200ACBC is returned unchanged through the common
            // epilogue.
            if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200c414, true); goto L0x0200C414; }
            Cycles += CPUTiming.FetchCycles(0x0200c3c0, 2, true);
            var reg3 = ctx.R5;
            var val3 = 3U;
            var res3 = reg3 - val3;
            ctx.Z = res3 == 0; ctx.C = reg3 >= val3; ctx.V = (int)((reg3 ^ val3) & (reg3 ^ res3)) < 0;
            // Unsigned test of R1 (kept in R5) against 3: carry clear or zero set means R5 <= 3.
            // For R5 = 0, C is false, and for R5 = 3, Z is true; both go on to 0x0200C3E4. R5 = 4
            // sets C and clears Z, so the routine returns 6.
            if (!ctx.C || ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200c3e4, true); goto L0x0200C3E4; }
            Cycles += 1 + CPUTiming.FetchCycles(0x0200c3e0, 2, true);
            var val4 = 6U;
            // Result code 6 for an R1 above 3.
            ctx.N = (int)val4 < 0; ctx.Z = val4 == 0; ctx.R0 = val4;
            var addr3 = ctx.R13; var addr4 = addr3;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr4 + 0x4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr4 + 0x8);
            var addr5 = NTRModern.ARM9.Memory.Read32(addr4 + 0xc);
            Cycles -= CPUTiming.SequentialSaving(addr4, 4, false);
            ctx.R13 = addr3 + 0x10;
            Cycles += CPUTiming.JumpCycles(addr5, (addr5 & 1U) != 0);
            // A popped address other than the caller's is handled in one of three ways. A label
            // inside this routine is reached directly. An address inside the routine's range with
            // no label raises JumpError. An outside target runs through IndirectJump and then
            // TailJump back toward the original caller.
            if ((addr5 & ~1U) != addr1) {
                switch (addr5 & ~1U) {
                    case 0x0200C3E4: goto L0x0200C3E4;
                    case 0x0200C3F0: goto L0x0200C3F0;
                    case 0x0200C3F8: goto L0x0200C3F8;
                    case 0x0200C414: goto L0x0200C414;
                }
                if ((addr5 & ~1U) is >= 0x0200c3ce and < 0x0200c416) throw JumpError("FUN_0200C3CC", 0x0200c3e2, addr5);
                var addr6 = ctx.R14;
                IndirectJump(ctx, addr5);
                TailJump(ctx, addr6, addr1);
            }
            // Bit 5 of CPSR is the Thumb state bit; it is taken from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((addr5 & 1U) << 5), 0xFF);
            return;
            L0x0200C3E4:;
            Cycles += CPUTiming.FetchCycles(0x0200c3e0, 2, true);
            var reg4 = ctx.R5;
            ctx.Z = reg4 == 0;
            // An R1 of zero skips both the R2 check and the FUN_02003B9C call.
            if (ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200c3f8, true); goto L0x0200C3F8; }
            Cycles += CPUTiming.FetchCycles(0x0200c3e0, 2, true);
            var reg5 = ctx.R4;
            var val5 = 0U;
            var res5 = reg5 - val5;
            ctx.Z = res5 == 0; ctx.C = reg5 >= val5; ctx.V = (int)((reg5 ^ val5) & (reg5 ^ res5)) < 0;
            // A nonzero R1 with a zero R2 returns 6; a nonzero R2 goes on to FUN_02003B9C.
            if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200c3f0, true); goto L0x0200C3F0; }
            Cycles += 1 + CPUTiming.FetchCycles(0x0200c3e0, 2, true);
            var val6 = 6U;
            ctx.N = (int)val6 < 0; ctx.Z = val6 == 0; ctx.R0 = val6;
            var addr7 = ctx.R13; var addr8 = addr7;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr8);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr8 + 0x4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr8 + 0x8);
            var addr9 = NTRModern.ARM9.Memory.Read32(addr8 + 0xc);
            Cycles -= CPUTiming.SequentialSaving(addr8, 4, false);
            ctx.R13 = addr7 + 0x10;
            Cycles += CPUTiming.JumpCycles(addr9, (addr9 & 1U) != 0);
            if ((addr9 & ~1U) != addr1) {
                switch (addr9 & ~1U) {
                    case 0x0200C3E4: goto L0x0200C3E4;
                    case 0x0200C3F0: goto L0x0200C3F0;
                    case 0x0200C3F8: goto L0x0200C3F8;
                    case 0x0200C414: goto L0x0200C414;
                }
                if ((addr9 & ~1U) is >= 0x0200c3ce and < 0x0200c416) throw JumpError("FUN_0200C3CC", 0x0200c3ee, addr9);
                var addr10 = ctx.R14;
                IndirectJump(ctx, addr9);
                TailJump(ctx, addr10, addr1);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((addr9 & 1U) << 5), 0xFF);
            return;
            L0x0200C3F0:;
            Cycles += CPUTiming.FetchCycles(0x0200c3e0, 4, true);
            var reg6 = ctx.R4;
            var val7 = 0U;
            var res7 = reg6 + val7;
            ctx.C = res7 < reg6; ctx.V = (int)((reg6 ^ res7) & (val7 ^ res7)) < 0;
            ctx.R0 = res7;
            // FUN_02003B9C gets R2 in R0 and the constant 80 in R1.
            var val8 = 80U;
            ctx.N = (int)val8 < 0; ctx.Z = val8 == 0; ctx.R1 = val8;
            // The callee is entered in ARM state (false), while the return address still carries
            // the Thumb bit for 0x0200C3F8.
            Cycles += CPUTiming.JumpCycles(0x02003b9c, false);
            ctx.R14 = 0x0200c3f9;
            PushActiveCall(0x0200C3F8);
            Funcs.FUN_02003B9C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200C3F8)) return;
            L0x0200C3F8:;
            Cycles += CPUTiming.FetchCycles(0x0200c3e0, 4, true);
            // FUN_0200AB88 gets 20 in R0 and the original R0 (kept in R6) in R1.
            var val9 = 20U;
            ctx.N = (int)val9 < 0; ctx.Z = val9 == 0; ctx.R0 = val9;
            var reg7 = ctx.R6;
            var val10 = 0U;
            var res8 = reg7 + val10;
            ctx.N = (int)res8 < 0; ctx.Z = res8 == 0; ctx.C = res8 < reg7; ctx.V = (int)((reg7 ^ res8) & (val10 ^ res8)) < 0;
            ctx.R1 = res8;
            Cycles += CPUTiming.JumpCycles(0x0200ab88, true);
            ctx.R14 = 0x0200c401;
            PushActiveCall(0x0200C400);
            Funcs.FUN_0200AB88(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200C400)) return;
            L0x0200C400:;
            // FUN_0200ABE0 gets 20, 2, the original R1 and the original R2 in R0–R3.
            Cycles += CPUTiming.FetchCycles(0x0200c400, 7, true);
            var val11 = 20U;
            ctx.N = (int)val11 < 0; ctx.Z = val11 == 0; ctx.R0 = val11;
            var val12 = 2U;
            ctx.N = (int)val12 < 0; ctx.Z = val12 == 0; ctx.R1 = val12;
            var reg8 = ctx.R5;
            var reg9 = ctx.R4;
            var val13 = 0U;
            var res9 = reg9 + val13;
            ctx.C = res9 < reg9; ctx.V = (int)((reg9 ^ res9) & (val13 ^ res9)) < 0;
            ctx.R2 = reg8;
            ctx.R3 = res9;
            var val14 = 2U;
            // R6 is loaded with 2 because the original R0 is no longer needed; when FUN_0200ABE0
            // returns 0, the code below copies this 2 into R0 as the result.
            ctx.N = (int)val14 < 0; ctx.Z = val14 == 0; ctx.R6 = val14;
            Cycles += CPUTiming.JumpCycles(0x0200abe0, true);
            ctx.R14 = 0x0200c40f;
            PushActiveCall(0x0200C40E);
            Funcs.FUN_0200ABE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x0200C40E)) return;
            L0x0200C40E:;
            Cycles += CPUTiming.FetchCycles(0x0200c400, 2, true);
            var reg10 = ctx.R0;
            var val15 = 0U;
            var res10 = reg10 - val15;
            ctx.N = (int)res10 < 0; ctx.Z = res10 == 0; ctx.C = reg10 >= val15; ctx.V = (int)((reg10 ^ val15) & (reg10 ^ res10)) < 0;
            // A nonzero R0 from FUN_0200ABE0 is returned as is; a zero is replaced with the 2 held
            // in R6.
            if (!ctx.Z) { Cycles += CPUTiming.JumpCycles(0x0200c414, true); goto L0x0200C414; }
            Cycles += CPUTiming.FetchCycles(0x0200c400, 1, true);
            var reg11 = ctx.R6;
            var val16 = 0U;
            var res11 = reg11 + val16;
            ctx.N = (int)res11 < 0; ctx.Z = res11 == 0; ctx.C = res11 < reg11; ctx.V = (int)((reg11 ^ res11) & (val16 ^ res11)) < 0;
            ctx.R0 = res11;
            L0x0200C414:;
            // Common epilogue: restores R4–R6 from the stack, frees the 16 bytes and returns
            // through the saved LR, with the same label, range and indirect-jump handling as the
            // earlier epilogues.
            Cycles += 1 + CPUTiming.FetchCycles(0x0200c400, 1, true);
            var addr11 = ctx.R13; var addr12 = addr11;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr12);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr12 + 0x4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr12 + 0x8);
            var addr13 = NTRModern.ARM9.Memory.Read32(addr12 + 0xc);
            Cycles -= CPUTiming.SequentialSaving(addr12, 4, false);
            ctx.R13 = addr11 + 0x10;
            Cycles += CPUTiming.JumpCycles(addr13, (addr13 & 1U) != 0);
            if ((addr13 & ~1U) != addr1) {
                switch (addr13 & ~1U) {
                    case 0x0200C3E4: goto L0x0200C3E4;
                    case 0x0200C3F0: goto L0x0200C3F0;
                    case 0x0200C3F8: goto L0x0200C3F8;
                    case 0x0200C414: goto L0x0200C414;
                }
                if ((addr13 & ~1U) is >= 0x0200c3ce and < 0x0200c416) throw JumpError("FUN_0200C3CC", 0x0200c414, addr13);
                var addr14 = ctx.R14;
                IndirectJump(ctx, addr13);
                TailJump(ctx, addr14, addr1);
            }
            // Thumb state after the return follows bit 0 of the popped address, as in the first
            // epilogue.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((addr13 & 1U) << 5), 0xFF);
        }
    }
}
