/*
 * Takes three arguments in R0 to R2 and forwards them through three calls. FUN_0202D5E8 gets the
 * third argument and the constant 0x210202c. Its result, with R2 = 0, goes to FUN_020715DC
 * together with the first argument. FUN_020703B0 then gets the first argument plus 0x48, the
 * second argument, 1 and the third argument, and its R0 is left as this routine's result. The
 * arguments are held in R4 to R6 across the calls, and those registers are restored from the stack
 * before return.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

/* 02071A00 */
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071A00(RecompContext ctx) {
            NoteEntry(0x02071a00);
            uint __returnAddress_2071a00 = ctx.R14 & ~1U;
            if (HasPendingResume) { // directed dispatch
                if (TakePendingResume(0x02071a10)) goto L_02071a10;
                if (TakePendingResume(0x02071a1a)) goto L_02071a1a;
                if (TakePendingResume(0x02071a28)) goto L_02071a28;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071a00, 8, true);
            NoteBlock(ctx, 0x02071a00);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02071a00);
            uint sp = ctx.R13;
            uint sb = sp - 16;
            NTRModern.ARM9.Memory.Write32(sb, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sb + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sb + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sb + 12, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(sb, 4, true);
            ctx.R13 = sp - 16;
            // R4 keeps the second argument, R6 the third and R5 the first, so all three are still
            // available after each call returns.
            ctx.R4 = ctx.R1;
            ctx.R6 = ctx.R2;
            ctx.R5 = ctx.R0;
            // The literal 0x210202c is charged as a word read at 0x02071a2c before it is placed in
            // R1.
            NTRModern.ARM9.Scheduler.Cycles += ReadWordCycles(0x02071a2c);
            ctx.R1 = 0x210202cu;
            uint a_2071a1c = ctx.R6;
            uint b_2071a1c = 0;
            uint total_2071a1c = a_2071a1c + b_2071a1c;
            ctx.N = (int)total_2071a1c < 0;
            ctx.Z = total_2071a1c == 0u;
            ctx.C = total_2071a1c < a_2071a1c;
            ctx.V = (int)((a_2071a1c ^ total_2071a1c) & (b_2071a1c ^ total_2071a1c)) < 0;
            ctx.R0 = total_2071a1c;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0202d5e8, true);
            ctx.R14 = 0x02071a11u;
            PushActiveCall(0x02071a10);
            Funcs.FUN_0202D5E8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02071a10)) return;
L_02071a10:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071a00, 5, true);
            // The first call's result moves to R1 and becomes the second argument of FUN_020715DC.
            ctx.R1 = ctx.R0;
            // Only C and V come from copying R5 into R0, and both are false since zero is added. N
            // and Z come from the following flag-setting move of 0 into R2, so they end as N = 0
            // and Z = 1.
            uint a_2071a18 = ctx.R5;
            uint b_2071a18 = 0u;
            uint total_2071a18 = a_2071a18 + b_2071a18;
            ctx.C = total_2071a18 < a_2071a18;
            ctx.V = (int)((a_2071a18 ^ total_2071a18) & (b_2071a18 ^ total_2071a18)) < 0;
            ctx.R0 = total_2071a18;
            uint b_2071a1a = 0u;
            ctx.N = (int)b_2071a1a < 0;
            ctx.Z = b_2071a1a == 0u;
            ctx.R2 = b_2071a1a;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020715dc, true);
            ctx.R14 = 0x02071a1bu;
            PushActiveCall(0x02071a1a);
            Funcs.FUN_020715DC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02071a1a)) return;
L_02071a1a:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071a00, 3, true) + FetchCycles(0x02071a20, 4, true);
            // R5 advances to the first argument plus 0x48 and keeps that value until the restore;
            // for example, 0x02200000 becomes 0x02200048.
            ctx.R5 = ctx.R5 + 0x48u;
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R4;
            ctx.R2 = 1u;
            uint a_2071a28 = ctx.R6;
            uint b_2071a28 = 0;
            uint total_2071a28 = a_2071a28 + b_2071a28;
            ctx.N = (int)total_2071a28 < 0;
            ctx.Z = total_2071a28 == 0u;
            ctx.C = total_2071a28 < a_2071a28;
            ctx.V = (int)((a_2071a28 ^ total_2071a28) & (b_2071a28 ^ total_2071a28)) < 0;
            ctx.R3 = total_2071a28;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020703b0, true);
            ctx.R14 = 0x02071a29u;
            PushActiveCall(0x02071a28);
            Funcs.FUN_020703B0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x02071a28)) return;
L_02071a28:
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x02071a20, 1, true);
            // R0 is not touched after the last call, so the caller sees FUN_020703B0's R0.
            uint addr_2071a30 = ctx.R13;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_2071a30);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_2071a30 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_2071a30 + 8);
            uint ___return_address = NTRModern.ARM9.Memory.Read32(addr_2071a30 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(addr_2071a30, 4, false);
            ctx.R13 = addr_2071a30 + 16;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(___return_address, (___return_address & 1u) != 0u);
            if ((___return_address & ~1U) != __returnAddress_2071a00) {
                // Addresses from 0x02071A02 to 0x02071A2F that differ from the entry return
                // address throw. Other addresses go through IndirectJump and then TailJump.
                if ((___return_address & ~1U) - 0x02071a02U < 0x2eU) throw JumpError("FUN_02071A00", 0x02071a28, ___return_address);
                uint __temp_var_1 = ctx.R14;
                IndirectJump(ctx, ___return_address);
                TailJump(ctx, __temp_var_1, __returnAddress_2071a00);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((___return_address & 1U) << 5), 0xFF);
        }
    }
}
