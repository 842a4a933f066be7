/*
 * Runs the ARM9 routine at 0x020201FC on the shared RecompContext, keeping guest registers, flags,
 * stack memory and the scheduler cycle count in step. It takes a base address in R0. It calls
 * anything only when bit 1 of the word at offset 44 is set. In that case it calls, in order,
 * FUN_02005524 with words from offsets 76 and 72, then FUN_02005A04, then FUN_020058B8 with R0 =
 * 1, then FUN_020059C0 with the value FUN_02005A04 left in R0. The label after each call doubles
 * as a resume point, so a pending resume can re-enter the body mid-way. The epilogue pops the
 * saved R4 and return address in a loop that breaks, reruns, throws or jumps indirectly depending
 * on where that address points.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.Shifter;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static RecompiledFuncs.ARM9.Funcs;
using static NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_020201FC(RecompContext ctx) {
                Recomp.NoteEntry(0x020201FC);
                uint __returnAddrMasked = ctx.R14 & ~(uint)1; // captured for TailJump "bx lr" identification

                // Resumption points
                if (Recomp.HasPendingResume) {
                    // A pending resume names the call site being returned to; a match skips the
                    // prologue and continues right after that call, using ctx registers and stack
                    // as they stand.
                    if (Recomp.TakePendingResume(0x02020218)) goto resume_02020218;
                    if (Recomp.TakePendingResume(0x0202021C)) goto resume_0202021C;
                    if (Recomp.TakePendingResume(0x02020224)) goto resume_02020224;
                    if (Recomp.TakePendingResume(0x0202022A)) goto resume_0202022A;
                }

                // Adds fetch timing for this block's instructions up front; each later block adds
                // its own share the same way.
                Scheduler.Cycles += FetchCycles(0x020201E0, 2, true) + FetchCycles(0x02020200, 4, true);

                Recomp.NoteBlock(ctx, 0x020201FC);
                // Pending scheduler events run at block start once the cycle count reaches
                // NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020201FC);
                uint var__sp_quick = ctx.R13;
                // R4 goes to SP-8 and R14 to SP-4, the order the epilogue reads them back. SP is
                // lowered only after both stores, and SequentialSaving takes back cycles for the
                // two sequential writes.
                uint r13_243 = var__sp_quick - 8;
                Write32(r13_243, ctx.R4);
                Write32(r13_243 + 4, ctx.R14);
                Scheduler.Cycles -= SequentialSaving(r13_243, 2, true);
                ctx.R13 -= 8;
                uint var_quick2__val_2 = ctx.R0;
                uint var_quick2__val2_2 = 0;
                uint var_quick2__rd_2 = var_quick2__val_2 + var_quick2__val2_2;
                // Adding zero copies R0 into R3 and leaves V false, because the XOR of two equal
                // values is zero; N, Z and C are untouched.
                ctx.V = (int)((var_quick2__val_2 ^ var_quick2__rd_2) & (var_quick2__val2_2 ^ var_quick2__rd_2)) < 0;
                ctx.R3 = var_quick2__rd_2;
                ctx.R0 = Word((ctx.R3 + 44));
                // Bit 1 of the word is extracted here. Shifting left by 30 puts it in bit 31, and
                // the arithmetic shift right by 31 spreads it, so R0 ends as 0 or 0xFFFFFFFF. C
                // takes bit 0 of the word. Example: a word of 2 gives R0 = 0xFFFFFFFF, Z false, C
                // false.
                ctx.R0 = ctx.R0 << 30;
                uint var__load__t = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)(var__load__t) < 0;
                ctx.Z = var__load__t == 0;
                ctx.C = (ctx.R0 & 0x40000000) != 0;
                ctx.R0 = var__load__t;
                // With bit 1 clear, no call is made and control goes straight to the epilogue.
                if (ctx.Z) { Scheduler.Cycles += JumpCycles(0x0202022A, true); goto resume_0202022A; }
                Scheduler.Cycles += 1 + FetchCycles(0x02020200, 8, true);
                ctx.R0 = Word((ctx.R3 + 76));
                ctx.R3 = Word((ctx.R3 + 72));
                ctx.R2 = 1;
                // R2 becomes a one-bit mask from the low byte of the word at offset 72. For
                // example, 5 gives 1 << 5 = 32. C is updated from the shifter carry.
                uint var__lshift_quickv__input_2 = ctx.R2;
                uint var__lshift_quickv__shift_2 = (ctx.R3 & 0xff);
                ctx.R2 = LSL(var__lshift_quickv__input_2, var__lshift_quickv__shift_2);
                ctx.C = LSLCarry(var__lshift_quickv__input_2, var__lshift_quickv__shift_2, ctx.C);
                // FUN_02005524 receives R0 = word at offset 76, R1 = 0, R2 = mask and R3 = 0.
                // After this, no register in this method holds the base address.
                ctx.R1 = 0;
                uint var_quick2__val_3 = 0;
                ctx.N = (int)var_quick2__val_3 < 0;
                ctx.Z = var_quick2__val_3 == 0;
                ctx.R3 = var_quick2__val_3;
                Scheduler.Cycles += JumpCycles(0x02005524, true);
                // The link value is the resume address plus 1, so the callee returns in Thumb
                // state; 0x02020219 pairs with label 0x02020218.
                ctx.R14 = 0x02020219;
                Recomp.PushActiveCall(0x02020218);
                FUN_02005524(ctx);
                Recomp.PopActiveCall();
		// During an unwind the method returns at once, skipping its epilogue, unless TryResumeAt
		// claims this call site; in that case it falls through to the label.
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020218)) return;
            resume_02020218:
                Scheduler.Cycles += FetchCycles(0x02020200, 2, true);
                Scheduler.Cycles += JumpCycles(0x02005A04, true);
                ctx.R14 = 0x0202021D;
                Recomp.PushActiveCall(0x0202021C);
                FUN_02005A04(ctx);
                Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202021C)) return;
            resume_0202021C:
                Scheduler.Cycles += FetchCycles(0x02020200, 2, true) + FetchCycles(0x02020220, 2, true);
                uint var_quick2__val_4 = ctx.R0;
                uint var_quick2__val2_3 = 0;
                uint var_quick2__rd_3 = var_quick2__val_4 + var_quick2__val2_3;
                ctx.C = var_quick2__rd_3 < var_quick2__val_4;
                ctx.V = (int)((var_quick2__val_4 ^ var_quick2__rd_3) & (var_quick2__val2_3 ^ var_quick2__rd_3)) < 0;
                // The value FUN_02005A04 left in R0 is held in R4 across the FUN_020058B8 call and
                // then handed to FUN_020059C0 as R0. Adding zero also clears C and V.
                ctx.R4 = var_quick2__rd_3;
                // FUN_020058B8 is called with R0 = 1; setting the flags from 1 clears N and Z.
                uint var_quick2__val = 1;
                ctx.N = (int)var_quick2__val < 0;
                ctx.Z = var_quick2__val == 0;
                ctx.R0 = var_quick2__val;
                Scheduler.Cycles += JumpCycles(0x020058B8, true);
                ctx.R14 = 0x02020225;
                Recomp.PushActiveCall(0x02020224);
                FUN_020058B8(ctx);
                Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02020224)) return;
            resume_02020224:
                Scheduler.Cycles += FetchCycles(0x02020220, 3, true);
                uint var_quick2__val_5 = ctx.R4;
                uint var_quick2__val2_4 = 0;
                uint var_quick2__rd_4 = var_quick2__val_5 + var_quick2__val2_4;
                ctx.N = (int)var_quick2__rd_4 < 0;
                ctx.Z = var_quick2__rd_4 == 0;
                ctx.C = var_quick2__rd_4 < var_quick2__val_5;
                ctx.V = (int)((var_quick2__val_5 ^ var_quick2__rd_4) & (var_quick2__val2_4 ^ var_quick2__rd_4)) < 0;
                ctx.R0 = var_quick2__rd_4;
                Scheduler.Cycles += JumpCycles(0x020059C0, true);
                ctx.R14 = 0x0202022B;
                Recomp.PushActiveCall(0x0202022A);
                FUN_020059C0(ctx);
                Recomp.PopActiveCall();
		if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202022A)) return;
            resume_0202022A:
                uint var3__ret;
                // The popped return address decides the exit. If it equals the caller's masked
                // R14, the loop breaks. If it is 0x0202022A, the pop runs again. Any other address
                // inside this routine throws JumpError. An outside address is followed with
                // IndirectJump and then TailJump.
                while (true) {
                    Scheduler.Cycles += 1 + FetchCycles(0x02020220, 1, true);
                    uint var3_var_sp_quick = ctx.R13;
                    ctx.R4 = Read32(var3_var_sp_quick);
                    var3__ret = Read32(var3_var_sp_quick + 4);
                    Scheduler.Cycles -= SequentialSaving(var3_var_sp_quick, 2, false);
                    ctx.R13 = var3_var_sp_quick + 8;
                    Scheduler.Cycles += JumpCycles(var3__ret, (var3__ret & 1) != 0);
                    if ((var3__ret & ~(uint)1) != __returnAddrMasked) {
                        if ((var3__ret & ~(uint)1) == 0x0202022A) continue;
                        if ((var3__ret & ~(uint)1) >= 0x020201FE && (var3__ret & ~(uint)1) <= 0x0202022B) { throw Recomp.JumpError("FUN_020201FC", 0x0202022A, var3__ret); }
                        uint var3__savedReturn = ctx.R14; Recomp.IndirectJump(ctx, var3__ret); Recomp.TailJump(ctx, var3__savedReturn, __returnAddrMasked);
                    }
                    break;
                }
                // Sets CPSR bit 5, the Thumb state bit, from bit 0 of the return address and keeps
                // the other bits.
                ctx.WriteCPSR((ctx.CPSR & ~(uint)32) | ((var3__ret & 1) << 5), 0xff);
            }
        }
    }
}
