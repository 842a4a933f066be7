/*
 * Sets or clears one bit in the word at R0+0x74, the bit number coming from a signed halfword
 * table entry whose row is bit 5 of the word at R0+0x68 and whose column is R2. A nonzero R1 sets
 * the bit, zero clears it, and a negative entry leaves the word unchanged. R3, R4, R5 and R14 are
 * saved on the emulated stack at entry. Both exits pop those four words and compare the popped
 * address with the entry R14 to decide between returning, jumping to a local label or jumping
 * indirectly.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.Shifter;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020A29E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x20A29E0U);
            var return_address = (ctx.R14 & 0xFFFFFFFEU);
            // On resume, control jumps straight to the matching label. Registers and stack are
            // used exactly as they were left, so the prologue is not rerun.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x20A29EEU)) goto L_020A29EE;
                if (Recomp.TakePendingResume(0x20A29F0U)) goto L_020A29F0;
                if (Recomp.TakePendingResume(0x20A2A12U)) goto L_020A2A12;
                if (Recomp.TakePendingResume(0x20A2A1AU)) goto L_020A2A1A;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A29E0U, 5, true);
            Recomp.NoteBlock(ctx, 0x20A29E0U);
            // Pending scheduler events run here, before the push, once the accumulated cycles
            // reach NextEvent.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20A29E0U);
            // Pushes R3, R4, R5 and R14 in ascending order into the 16 bytes below SP. Both pop
            // loops read back the same offsets.
            var stack_address = ctx.R13 - 16U;
            Write32((stack_address + 0), ctx.R3);
            Write32((stack_address + 4), ctx.R4);
            Write32((stack_address + 8), ctx.R5);
            Write32((stack_address + 12), ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(stack_address, 4, true);
            ctx.R13 = stack_address;
            ctx.R3 = Word(ctx.R0 + 0x68);
            // Shifting left by 26 and then right by 31 isolates bit 5 of the word at R0+0x68. For
            // example, 0x20 gives 1 and 0x1F gives 0.
            ctx.R3 = LSL(ctx.R3, 26);
            ctx.R3 = LSR(ctx.R3, 31);
            ctx.Z = ctx.R3 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A29EEU, true);
                goto L_020A29EE;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A29E0U, 2, true);
            ctx.R4 = 1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x20A29F0U, true);
            goto L_020A29F0;
        L_020A29EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A29E0U, 1, true);
            ctx.R4 = 0;
        L_020A29F0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A29E0U, 8, true) + CPUTiming.FetchCycles(0x20A2A00U, 1, true);
            ctx.R5 = ctx.R4;
            ctx.R3 = 48;
            // The row offset is R4 times 48, so it is 0 or 48. Each row therefore holds 24
            // halfword entries.
            ctx.R5 *= ctx.R3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20A2A1CU);
            ctx.R4 = 34540008;
            ctx.R3 = LSL(ctx.R2, 1);
            ctx.R2 = ctx.R4 + ctx.R5;
            // The entry is read as a signed halfword at base + row offset + R2*2. For example,
            // with bit 5 set and R2=3 it is read at base+54.
            ctx.R4 = SignedHalfword(ctx.R3 + ctx.R2);
            var comparison = ctx.R4 - 0U;
            ctx.C = (ctx.R4 >= 0);
            ctx.N = (comparison & 0x80000000) != 0;
            ctx.Z = comparison == 0;
            ctx.V = ((((ctx.R4 ^ 0) & (ctx.R4 ^ comparison)) & 0x80000000) != 0);
            // Compared with zero, V is always false, so this branch is taken exactly when the
            // entry is negative. It skips every change to the word at R0+0x74.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A2A1AU, true);
                goto L_020A2A1A;
            }
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x20A2A00U, 4, true));
            ctx.R3 = 1;
            // Only the low byte of the entry is used as the shift count. An entry of 4 gives the
            // mask 0x10.
            ctx.R3 = LSL(ctx.R3, ctx.R4 & 0xFFU);
            var difference = ctx.R1 - 0U;
            ctx.C = (ctx.R1 >= 0);
            ctx.Z = difference == 0;
            ctx.V = ((((ctx.R1 ^ 0) & (ctx.R1 ^ difference)) & 0x80000000) != 0);
            // When R1 is zero, control goes to the clearing path at L_020A2A12. Otherwise the mask
            // is ORed into the word at R0+0x74.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20A2A12U, true);
                goto L_020A2A12;
            }
            Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x20A2A00U, 4, true));
            ctx.R1 = Word(ctx.R0 + 0x74);
            ctx.R1 = (ctx.R1 | ctx.R3);
            ctx.N = (ctx.R1 & 0x80000000) != 0;
            ctx.Z = ctx.R1 == 0;
            Write32((ctx.R0 + 0x74), ctx.R1);
            while (true)
            {
                var address = ctx.R13;
                ctx.R3 = Read32((address + 0));
                ctx.R4 = Read32((address + 4));
                ctx.R5 = Read32((address + 8));
                var loc = Read32((address + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((address + 0), 4, false);
                ctx.R13 = address + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(loc, ((loc & 1) != 0));
                // If the popped return address, with bit 0 ignored, equals the caller's R14, the
                // loop ends and the routine returns normally.
                if ((loc & 0xFFFFFFFEU) == return_address) break;
                switch (loc & 0xFFFFFFFE)
                {
                    case 0x20A29EE: // L_020A29EE
                        goto L_020A29EE;
                    case 0x20A29F0: // L_020A29F0
                        goto L_020A29F0;
                    case 0x20A2A12: // L_020A2A12
                        goto L_020A2A12;
                    case 0x20A2A1A: // L_020A2A1A
                        goto L_020A2A1A;
                }
                // A target inside the 62 bytes starting at 34220514 that matched no label above
                // raises JumpError.
                if ((loc & 0xFFFFFFFEU) - 34220514U <= 61U) throw Recomp.JumpError(nameof(FUN_020A29E0), 0x20A2A10U, loc);
                var return_target = ctx.R14;
                // Any other target runs through IndirectJump. TailJump then continues using the
                // R14 captured before that call.
                Recomp.IndirectJump(ctx, loc);
                Recomp.TailJump(ctx, return_target, return_address);
                break;
            }
            // Bit 5 of CPSR, the Thumb state bit, is copied from bit 0 of R14.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        L_020A2A12:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x20A2A00U, 4, true);
            ctx.R2 = Word(ctx.R0 + 0x74);
            // The word at R0+0x74 is ANDed with the inverted mask, which clears only the selected
            // bit.
            ctx.R1 = ~ctx.R3;
            ctx.R1 = (ctx.R1 & ctx.R2);
            ctx.N = (ctx.R1 & 0x80000000) != 0;
            ctx.Z = ctx.R1 == 0;
            Write32((ctx.R0 + 0x74), ctx.R1);
        L_020A2A1A:
            while (true)
            {
                // The negative-entry path and the clearing path both end here. This exit runs the
                // same pop and dispatch steps as the one above.
                Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x20A2A00U, 1, true));
                var address = ctx.R13;
                ctx.R3 = Read32((address + 0));
                ctx.R4 = Read32((address + 4));
                ctx.R5 = Read32((address + 8));
                var loc = Read32((address + 12));
                Scheduler.Cycles -= CPUTiming.SequentialSaving((address + 0), 4, false);
                ctx.R13 = address + 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(loc, ((loc & 1) != 0));
                if ((loc & 0xFFFFFFFEU) == return_address) break;
                switch (loc & 0xFFFFFFFE)
                {
                    case 0x20A29EE: // L_020A29EE
                        goto L_020A29EE;
                    case 0x20A29F0: // L_020A29F0
                        goto L_020A29F0;
                    case 0x20A2A12: // L_020A2A12
                        goto L_020A2A12;
                    case 0x20A2A1A: // L_020A2A1A
                        goto L_020A2A1A;
                }
                if ((loc & 0xFFFFFFFEU) - 34220514U <= 61U) throw Recomp.JumpError(nameof(FUN_020A29E0), 0x20A2A1AU, loc);
                var return_target = ctx.R14;
                Recomp.IndirectJump(ctx, loc);
                Recomp.TailJump(ctx, return_target, return_address);
                break;
            }
            // Like the first exit, this copies bit 0 of R14 into the CPSR Thumb bit before
            // returning.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFU) | ((ctx.R14 & 1) << 5), 0xFF);
        }
    }
    
}
