/*
 * Computes the square root of a double passed with its low word in R0 and its high word in R1, and
 * leaves the result in R0:R1. The entry tests sort the input into normal, subnormal, zero,
 * large-exponent and negative cases. Normal and subnormal inputs are shifted so the mantissa's
 * leading one sits at bit 20 of R1, with an exponent in R12, and both reach the shared code at
 * 0x02018B04. Two restoring bit-by-bit root loops build the result, which is then rounded and
 * given a rebuilt exponent. R4 to R6 and R14 are pushed on entry and popped before each of the
 * five exits; each block start adds its cost to Scheduler.Cycles and may call HandleEvents.
 */
using static LibRecomp.Shifter;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using CPUTiming = LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9
{
  public static partial class Funcs
  {
    public static partial class Original
    {
        /// <summary>
        /// All register and flag state lives in ctx. The labels carry the ARM addresses, so resume
        /// requests and the return dispatchers can jump back into the body.
        /// </summary>
        public static void FUN_02018AE4(LibRecomp.RecompContext ctx) { // 0x02018AE4
            NoteEntry(0x02018AE4);
            // The entry return address with its Thumb bit cleared. Each exit compares the popped
            // R14 with it to tell a plain return from a jump elsewhere.
            var targetFunc = ctx.R14 & ~0x1u;
          // When a resume is pending, control goes to the first label address that
          // TakePendingResume accepts, so execution continues mid-function instead of from the
          // top.
          if (HasPendingResume) {
            if (TakePendingResume(0x02018B04)) goto l_02018B04;
            if (TakePendingResume(0x02018B18)) goto l_02018B18;
            if (TakePendingResume(0x02018B2C)) goto l_02018B2C;
            if (TakePendingResume(0x02018B74)) goto l_02018B74;
            if (TakePendingResume(0x02018B80)) goto l_02018B80;
            if (TakePendingResume(0x02018BA0)) goto l_02018BA0;
            if (TakePendingResume(0x02018BDC)) goto l_02018BDC;
            if (TakePendingResume(0x02018C0C)) goto l_02018C0C;
            if (TakePendingResume(0x02018C30)) goto l_02018C30;
            if (TakePendingResume(0x02018C4C)) goto l_02018C4C;
            if (TakePendingResume(0x02018C58)) goto l_02018C58;
          }
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018AE0U, 4, false))));
          NoteBlock(ctx, 0x02018AE4);
          if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02018AE4);
          {var addr = ctx.R13 - (4 * 4);
          Write32(addr, ctx.R4);
          Write32(addr + (1 * 4), ctx.R5);
          Write32(addr + (2 * 4), ctx.R6);
          Write32(addr + (3 * 4), ctx.R14);
          // The four consecutive stores get the credit from CPUTiming.SequentialSaving taken off
          // the cycle count.
          Scheduler.Cycles -= CPUTiming.SequentialSaving(addr, 4, true);
          ctx.R13 = addr;}
          Scheduler.Cycles += (((long)(CPUTiming.ReadWordCycles(0x02018C74U))));
          // 0x7FE00000 is used twice: as the threshold in the next test and as the bit mask that
          // clears the exponent bits on the normal path.
          ctx.R2 = 2146435072; // 0x7FE00000
          {var tmp = ctx.R1;var tmp1 = ctx.R2;var res = tmp - tmp1;ctx.C = tmp >= tmp1;ctx.V = (int)((tmp ^ tmp1) & (tmp ^ res)) < 0;}
          if (ctx.C) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018C30U, false))));
            goto l_02018C30;
          }
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018AE0U, 2, false))));
          {var to = ctx.R1 >>> 20;ctx.Z = to == 0;ctx.R12 = to;}
          if (ctx.Z) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018BDCU, false))));
            goto l_02018BDC;
          }
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018AE0U, 1, false) + CPUTiming.FetchCycles(0x02018B00U, 1, false))));
          // Clears bits 21 to 30 and then forces bit 20 on, so R1 holds the implicit leading one
          // above the 20 high mantissa bits.
          ctx.R1 = ctx.R1 & ~ctx.R2;
          ctx.R1 = ctx.R1 | 1048576; // 0x100000
          // Meeting point of the normal and both subnormal paths. R0:R1 holds the mantissa with
          // its leading one at bit 20 of R1, and R12 holds the exponent.
          l_02018B04: ; // 0x02018B04
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B00U, 2, false))));
          NoteBlock(ctx, 0x02018B04);
          if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02018B04);
          {var to = (uint)((int)ctx.R12 >> 1);ctx.C = (ctx.R12 & 1) != 0;ctx.R12 = to;}
          // With an even exponent, R12 is lowered by one and the mantissa is doubled, so the
          // halved exponent stays exact. For 2.0 (field 1024), R12 becomes 511 and R1 becomes
          // 0x200000.
          if (ctx.C) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018B18U, false))));
          } else {
            Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B00U, 3, false))));
            --ctx.R12;
            {var to = (ctx.R0 << 1); ctx.C = ((ctx.R0 & 2147483648) != 0); ctx.R0 = to;} // 0x80000000
            ctx.R1 = ((ctx.R1 + ctx.R1) + (ctx.C ? 1U : 0U));
          }
          l_02018B18: ; // 0x02018B18
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B00U, 2, false) + CPUTiming.FetchCycles(0x02018B20U, 3, false))));
          {var to = (ctx.R0 << 1); ctx.C = ((ctx.R0 & 2147483648) != 0); ctx.R3 = to;} // 0x80000000
          ctx.R1 = ((ctx.R1 + ctx.R1) + (ctx.C ? 1U : 0U));
          ctx.R2 = 0;
          ctx.R4 = 0;
          ctx.R14 = 2097152; // 0x200000
          l_02018B2C: ; // 0x02018B2C
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B20U, 5, false) + CPUTiming.FetchCycles(0x02018B40U, 4, false))));
          NoteBlock(ctx, 0x02018B2C);
          if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02018B2C);
          // One step of the restoring root: R6 is the trial value, twice the root plus the current
          // bit. When R6 fits in the remainder R1 (signed less-or-equal), it is taken away, the
          // bit is added to R2 and R4 gains 2×bit.
          ctx.R6 = (ctx.R4 + ctx.R14);
          {var tmp = ctx.R6;var tmp1 = ctx.R1;var res = tmp - tmp1;ctx.N = (int)res < 0;ctx.Z = res == 0;ctx.V = (int)((tmp ^ tmp1) & (tmp ^ res)) < 0;}
          if (ctx.Z || ctx.N != ctx.V) {
            ctx.R4 = (ctx.R6 + ctx.R14);
          }
          if (ctx.Z || ctx.N != ctx.V) {
            ctx.R1 = (ctx.R1 - ctx.R6);
          }
          if (ctx.Z || ctx.N != ctx.V) {
            ctx.R2 = (ctx.R2 + ctx.R14);
          }
          {var to = (ctx.R3 << 1); ctx.C = ((ctx.R3 & 2147483648) != 0); ctx.R3 = to;} // 0x80000000
          ctx.R1 = ((ctx.R1 + ctx.R1) + (ctx.C ? 1U : 0U));
          {var to = ctx.R14 >>> 1;ctx.Z = to == 0;ctx.R14 = to;}
          if (!ctx.Z) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018B2CU, false))));
            goto l_02018B2C;
          }
          // The low 32 result bits collect in R0, with R4:R5 as the doubled root.
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B40U, 4, false) + CPUTiming.FetchCycles(0x02018B60U, 1, false))));
          ctx.R0 = 0;
          ctx.R5 = 0;
          {var tmp = ctx.R1;var tmp1 = ctx.R4;ctx.Z = tmp == tmp1;ctx.C = tmp >= tmp1; if (ctx.Z) {ctx.C = ctx.R3 >= 2147483648U;}} // 0x80000000
          if (!ctx.C) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018B74U, false))));
          } else {
            Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B60U, 4, false))));
            {var tmp = ctx.R3;ctx.C = tmp >= 2147483648U;ctx.R3 = tmp - 2147483648U;} // 0x80000000
            ctx.R1 = ((ctx.R1 - ctx.R4) - (!ctx.C ? 1U : 0U));
            ctx.R4 = ctx.R4 + 1;
            ctx.R0 = 2147483648; // 0x80000000
          }
          l_02018B74: ; // 0x02018B74
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B60U, 3, false))));
          {var to = (ctx.R3 << 1); ctx.C = ((ctx.R3 & 2147483648) != 0); ctx.R3 = to;} // 0x80000000
          ctx.R1 = ((ctx.R1 + ctx.R1) + (ctx.C ? 1U : 0U));
          // The second loop covers bits 30 down to 0 of the low root word, 31 steps.
          ctx.R14 = 1073741824; // 0x40000000
          l_02018B80: ; // 0x02018B80
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B80U, 4, false))));
          NoteBlock(ctx, 0x02018B80);
          if(Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02018B80);
          ctx.R6 = (ctx.R5 + ctx.R14);
          {var tmp = ctx.R4;ctx.Z = tmp == ctx.R1;ctx.C = tmp >= ctx.R1; if (ctx.Z) {var tmp1 = ctx.R6;ctx.Z = tmp1 == ctx.R3;ctx.C = tmp1 >= ctx.R3;}}
          // Unsigned higher skips the step; otherwise R1:R3 loses R4:R6, R5 gains the doubled bit
          // and R0 gets the bit.
          if (ctx.C && !ctx.Z) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018BA0U, false))));
          } else {
            Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018B80U, 4, false))));
            ctx.R5 = (ctx.R6 + ctx.R14);
            {var tmp = ctx.R3;ctx.C = tmp >= ctx.R6;ctx.R3 = tmp - ctx.R6;}
            ctx.R1 = ((ctx.R1 - ctx.R4) - (!ctx.C ? 1U : 0U));
            ctx.R0 = (ctx.R0 + ctx.R14);
          }
          l_02018BA0: ; // 0x02018BA0
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018BA0U, 4, false))));
          {var to = (ctx.R3 << 1); ctx.C = ((ctx.R3 & 2147483648) != 0); ctx.R3 = to;} // 0x80000000
          ctx.R1 = ((ctx.R1 + ctx.R1) + (ctx.C ? 1U : 0U));
          {var to = ctx.R14 >>> 1;ctx.Z = to == 0;ctx.R14 = to;}
          if (!ctx.Z) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018B80U, false))));
            goto l_02018B80;
          }
          Scheduler.Cycles += (((long)(1 + CPUTiming.FetchCycles(0x02018BA0U, 4, false) + CPUTiming.FetchCycles(0x02018BC0U, 7, false))));
          {var tmp = ctx.R1 | ctx.R3;ctx.Z = tmp == 0; ctx.R1 = tmp; if (ctx.Z) {ctx.R0 = ctx.R0 & ~0x1u;}} // 0x1
          {var to = ctx.R2 >>> 1;ctx.C = (ctx.R2 & 1) != 0;ctx.R1 = to;}
          {var to = (ctx.R0 >>> 1) | (ctx.C ? 2147483648U : 0U);ctx.C = (ctx.R0 & 1) != 0;ctx.R0 = to;}
          {var tmp = ctx.R0;uint tmp1 = 0;uint tmp2 = ctx.C ? 1U : 0U;var tmp3 = tmp + tmp1 + tmp2;ctx.N = (int)tmp3 < 0;ctx.Z = tmp3 == 0;ctx.C = (ulong)tmp + tmp1 + tmp2 > 4294967295; ctx.V = (int)((tmp ^ tmp3) & (tmp1 ^ tmp3)) < 0; ctx.R0 = tmp3;}
          ctx.R1 = ctx.R1 + (ctx.C ? 1U : 0U);
          // The root's leading one at bit 20 adds 1 to the exponent field, so 0x20000000 minus
          // 0x100000 plus R12 shifted by 20 gives R12 + 512. For 4.0: R12 = 512, R2 = 0x200000, R1
          // = 0x100000 + 0x1FF00000 + 0x20000000 = 0x40000000, which is 2.0.
          ctx.R1 = ctx.R1 + 536870912; // 0x20000000
          ctx.R1 = ctx.R1 - 1048576; // 0x100000
          ctx.R1 = ctx.R1 + ((ctx.R12 << 20));
          {var addr = ctx.R13;
          ctx.R4 = Read32(addr);
          ctx.R5 = Read32(addr + 4);
          ctx.R6 = Read32(addr + 8);
          ctx.R14 = Read32(addr + 12);
          Scheduler.Cycles -= ((long)(CPUTiming.SequentialSaving(addr, 4, false)));
          ctx.R13 = (addr + 16);}
          {var addr = ctx.R14;Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1u)==1);
          // A popped return address that equals the entry one returns normally. Any other goes to
          // a matching label, throws when it lands inside this function's address range without
          // matching a label, and otherwise leaves through IndirectJump and TailJump.
          if ((addr & ~0x1u) != targetFunc) {
            switch (addr & ~0x1u) { case 0x2018B04: goto l_02018B04; case 0x2018B18: goto l_02018B18; case 0x2018B2C: goto l_02018B2C; case 0x2018B74: goto l_02018B74; case 0x2018B80: goto l_02018B80; case 0x2018BA0: goto l_02018BA0; case 0x2018BDC: goto l_02018BDC; case 0x2018C0C: goto l_02018C0C; case 0x2018C30: goto l_02018C30; case 0x2018C4C: goto l_02018C4C; case 0x2018C58: goto l_02018C58; default: break;}
            if ((addr & ~0x1u) - 0x02018AE6u < 410u) throw JumpError("FUN_02018AE4", 0x02018BD8, addr);
            var retTarget = ctx.R14;
            IndirectJump(ctx, addr);
            TailJump(ctx, retTarget, targetFunc);
          }
          // Sets or clears the CPSR T bit (bit 5) from bit 0 of R14 before returning.
          ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);return;}
          // The exponent field is zero. If R1 is also zero, the value is a zero or has mantissa
          // bits only in R0.
          l_02018BDC: ; // 0x02018BDC
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018BC0U, 1, false) + CPUTiming.FetchCycles(0x02018BE0U, 1, false))));
          {var tmp = ctx.R1;ctx.Z = tmp == 0;ctx.C = true;}
          if (!ctx.Z) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018C0CU, false))));
          } else {
            Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018BE0U, 3, false))));
            {var tmp = ctx.R0;uint tmp1 = 0;var res = tmp - tmp1;ctx.N = (int)res < 0;ctx.Z = res == 0;ctx.C = tmp >= tmp1;ctx.V = (int)((tmp ^ tmp1) & (tmp ^ res)) < 0;}
            // A fully zero input returns with R0:R1 untouched, so zero gives zero.
            if (ctx.Z) {
              Scheduler.Cycles += 1;
              {var addr = ctx.R13;
              ctx.R4 = Read32(addr);
              ctx.R5 = Read32(addr + 4);
              ctx.R6 = Read32(addr + 8);
              ctx.R14 = Read32(addr + 12);
              Scheduler.Cycles -= ((long)(CPUTiming.SequentialSaving(addr, 4, false)));
              ctx.R13 = (addr + 16);}
            }
            if (ctx.Z) {
              {var addr = ctx.R14;Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1u)==1);
              if ((addr & ~0x1u) != targetFunc) {
                switch (addr & ~0x1u) { case 0x2018B04: goto l_02018B04; case 0x2018B18: goto l_02018B18; case 0x2018B2C: goto l_02018B2C; case 0x2018B74: goto l_02018B74; case 0x2018B80: goto l_02018B80; case 0x2018BA0: goto l_02018BA0; case 0x2018BDC: goto l_02018BDC; case 0x2018C0C: goto l_02018C0C; case 0x2018C30: goto l_02018C30; case 0x2018C4C: goto l_02018C4C; case 0x2018C58: goto l_02018C58; default: break;}
                if ((addr & ~0x1u) - 0x02018AE6u < 410u) throw JumpError("FUN_02018AE4", 0x02018BEC, addr);
                var retTarget = ctx.R14;
                IndirectJump(ctx, addr);
                TailJump(ctx, retTarget, targetFunc);
              }
              ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);return;}
            }
            // Only R0 has bits. It is normalized so its top one lands at bit 20 of R1 and the
            // exponent becomes -20 minus the leading zeros. For R0 = 1: 31 leading zeros, R1 =
            // 0x100000, R0 = 0, R12 = -51; that is odd, so the result exponent is -26 + 512 = 486.
            Scheduler.Cycles += (((long)(1 + CPUTiming.FetchCycles(0x02018BE0U, 4, false) + CPUTiming.FetchCycles(0x02018C00U, 3, false))));
            ctx.R12 = 4294967276; // 0xFFFFFFEC
            ctx.R5 = uint.LeadingZeroCount(ctx.R0);
            ctx.R0 = LSL(ctx.R0, ((ctx.R5 & 0xFF)));
            ctx.R12 = (ctx.R12 - ctx.R5);
            ctx.R1 = (ctx.R0 >>> 11);
            ctx.R0 = (ctx.R0 << 21);
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018B04U, false))));
            goto l_02018B04;
          }
          l_02018C0C: ; // 0x02018C0C
          Scheduler.Cycles += (((long)(3 + CPUTiming.FetchCycles(0x02018C00U, 5, false) + CPUTiming.FetchCycles(0x02018C20U, 4, false))));
          // R1 has at least 12 leading zeros here, so the shift 43 minus clz is 31 or less. R1:R0
          // moves left by clz minus 11 and R12 becomes 1 minus that shift. For R1 = 0x00080000 and
          // R0 = 0: the shift is 1, R1 = 0x100000 and R12 = 0.
          ctx.R2 = uint.LeadingZeroCount(ctx.R1);
          ctx.R1 = LSL(ctx.R1, ((ctx.R2 & 0xFF)));
          ctx.R2 = (43 - ctx.R2);
          ctx.R1 = (ctx.R1 >>> 11);
          ctx.R1 = ctx.R1 | (LSR(ctx.R0, ((ctx.R2 & 0xFF))));
          ctx.R2 = (32 - ctx.R2);
          ctx.R0 = LSL(ctx.R0, ((ctx.R2 & 0xFF)));
          ctx.R12 = (1 - ctx.R2);
          Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018B04U, false))));
          goto l_02018B04;
          // Reached for a high word of at least 0x7FE00000. Sign-bit-clear values go on to
          // 0x02018C4C.
          l_02018C30: ; // 0x02018C30
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018C20U, 2, false))));
          {var tmp = (ctx.R1 & 2147483648);ctx.Z = tmp == 0;}
          if (ctx.Z) {
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018C4CU, false))));
          } else {
            Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018C20U, 2, false) + CPUTiming.FetchCycles(0x02018C40U, 2, false))));
            {var tmp = ctx.R1 & 2147483647;ctx.N = (int)tmp < 0;ctx.Z = tmp == 0;ctx.C = true;ctx.R3 = tmp;}
            if (ctx.Z) {
              {var tmp = ctx.R0;uint tmp1 = 0;var res = tmp - tmp1;ctx.N = (int)res < 0;ctx.Z = res == 0;ctx.C = tmp >= tmp1;ctx.V = (int)((tmp ^ tmp1) & (tmp ^ res)) < 0;}
            }
            if (ctx.Z) {
              Scheduler.Cycles += 1;
              {var addr = ctx.R13;
              ctx.R4 = Read32(addr);
              ctx.R5 = Read32(addr + 4);
              ctx.R6 = Read32(addr + 8);
              ctx.R14 = Read32(addr + 12);
              Scheduler.Cycles -= ((long)(CPUTiming.SequentialSaving(addr, 4, false)));
              ctx.R13 = (addr + 16);}
            }
            if (ctx.Z) {
              {var addr = ctx.R14;Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1u)==1);
              if ((addr & ~0x1u) != targetFunc) {
                switch (addr & ~0x1u) { case 0x2018B04: goto l_02018B04; case 0x2018B18: goto l_02018B18; case 0x2018B2C: goto l_02018B2C; case 0x2018B74: goto l_02018B74; case 0x2018B80: goto l_02018B80; case 0x2018BA0: goto l_02018BA0; case 0x2018BDC: goto l_02018BDC; case 0x2018C0C: goto l_02018C0C; case 0x2018C30: goto l_02018C30; case 0x2018C4C: goto l_02018C4C; case 0x2018C58: goto l_02018C58; default: break;}
                if ((addr & ~0x1u) - 0x02018AE6u < 410u) throw JumpError("FUN_02018AE4", 0x02018C44, addr);
                var retTarget = ctx.R14;
                IndirectJump(ctx, addr);
                TailJump(ctx, retTarget, targetFunc);
              }
              ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);return;}
            }
            // Any other negative value goes to the shared exit at 0x02018C58.
            Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018C40U, 1, false))));
            Scheduler.Cycles += (((long)(CPUTiming.JumpCycles(0x02018C58U, false))));
            goto l_02018C58;
          }
          l_02018C4C: ; // 0x02018C4C
          Scheduler.Cycles += (((long)(CPUTiming.FetchCycles(0x02018C40U, 3, false))));
          {var tmp = ctx.R0 | (ctx.R1 << 12);ctx.N = (int)(tmp) < 0;ctx.Z = tmp == 0;ctx.C = (ctx.R1 & 1048576) != 0;ctx.R2 = tmp;}
          if (ctx.Z) {
            Scheduler.Cycles += 1;
            {var addr = ctx.R13;
            ctx.R4 = Read32(addr);
            ctx.R5 = Read32(addr + 4);
            ctx.R6 = Read32(addr + 8);
            ctx.R14 = Read32(addr + 12);
            Scheduler.Cycles -= ((long)(CPUTiming.SequentialSaving(addr, 4, false)));
            ctx.R13 = (addr + 16);}
          }
          if (ctx.Z) {
            {var addr = ctx.R14;Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1u)==1);
            if ((addr & ~0x1u) != targetFunc) {
              switch (addr & ~0x1u) { case 0x2018B04: goto l_02018B04; case 0x2018B18: goto l_02018B18; case 0x2018B2C: goto l_02018B2C; case 0x2018B74: goto l_02018B74; case 0x2018B80: goto l_02018B80; case 0x2018BA0: goto l_02018BA0; case 0x2018BDC: goto l_02018BDC; case 0x2018C0C: goto l_02018C0C; case 0x2018C30: goto l_02018C30; case 0x2018C4C: goto l_02018C4C; case 0x2018C58: goto l_02018C58; default: break;}
              if ((addr & ~0x1u) - 0x02018AE6u < 410u) throw JumpError("FUN_02018AE4", 0x02018C54, addr);
              var retTarget = ctx.R14;
              IndirectJump(ctx, addr);
              TailJump(ctx, retTarget, targetFunc);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);return;}
          }
          l_02018C58: ; // 0x02018C58
          Scheduler.Cycles += (((long)(1 + CPUTiming.FetchCycles(0x02018C40U, 2, false) + CPUTiming.FetchCycles(0x02018C60U, 5, false))));
          Scheduler.Cycles += (((long)(CPUTiming.ReadWordCycles(0x02018C78U))));
          // Sets bits 20 to 30 of the high word while keeping its sign and mantissa bits; R0 is
          // not changed.
          ctx.R2 = 2146959360; // 0x7FF00000
          ctx.R1 = (ctx.R1 | ctx.R2);
          Scheduler.Cycles += (((long)(CPUTiming.ReadWordCycles(0x02018C7CU))));
          // Stores the constant 33 to the fixed address 0x0211771C. R3 and R4 are only scratch,
          // and R4 is restored by the pop below.
          ctx.R3 = 34699036; // 0x0211771C
          ctx.R4 = 33;
          Write32(ctx.R3, ctx.R4);
          {var addr = ctx.R13;
          ctx.R4 = Read32(addr);
          ctx.R5 = Read32(addr + 4);
          ctx.R6 = Read32(addr + 8);
          ctx.R14 = Read32(addr + 12);
          Scheduler.Cycles -= ((long)(CPUTiming.SequentialSaving(addr, 4, false)));
          ctx.R13 = (addr + 16);}
          {var addr = ctx.R14;Scheduler.Cycles += CPUTiming.JumpCycles(addr, (addr & 1u)==1);
          if ((addr & ~0x1u) != targetFunc) {
            switch (addr & ~0x1u) { case 0x2018B04: goto l_02018B04; case 0x2018B18: goto l_02018B18; case 0x2018B2C: goto l_02018B2C; case 0x2018B74: goto l_02018B74; case 0x2018B80: goto l_02018B80; case 0x2018BA0: goto l_02018BA0; case 0x2018BDC: goto l_02018BDC; case 0x2018C0C: goto l_02018C0C; case 0x2018C30: goto l_02018C30; case 0x2018C4C: goto l_02018C4C; case 0x2018C58: goto l_02018C58; default: break;}
            if ((addr & ~0x1u) - 0x02018AE6u < 410u) throw JumpError("FUN_02018AE4", 0x02018C6C, addr);
            var retTarget = ctx.R14;
            IndirectJump(ctx, addr);
            TailJump(ctx, retTarget, targetFunc);
          }
          ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 0x1u) << 5), 0xFF);}
        }
    }
  }
}
