/*
 * Runs an emulated ARM9 routine that takes an object pointer in R0 and a flag in R1 and visits the
 * four word slots at offsets 0x38 to 0x44 of that object. When R1 is nonzero, each nonempty slot
 * is called through the word at offset 0x14 of the table its first word points to, with R1 and R2
 * zero. FUN_020BE720 then gets the object plus 16 and 1. When R1 is zero, the entry at offset 0x18
 * is called instead and FUN_020BE720 gets 0. R4 to R6 and the return address stay saved on the
 * emulated stack for the whole call, and cycle costs are charged to the shared scheduler as each
 * block runs.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;

namespace RecompiledFuncs.ARM9;

/* 02071980 */
public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02071980(RecompContext ctx) {
            NoteEntry(0x02071980);
            // Bit 0 is masked off so that ARM and Thumb forms of the same caller address compare
            // equal at the exits.
            uint __returnAddress_2071980 = ctx.R14 & ~1U;
            // When a resume is pending, control jumps straight to the block after the matching
            // call site or loop head and skips the prologue. Those blocks then rely on R4 to R6
            // and the stack frame at R13 already holding what an earlier pass left there.
            if (HasPendingResume) { // directed dispatch
                if (TakePendingResume(0x0207198c)) goto L_0207198c;
                if (TakePendingResume(0x020719a0)) goto L_020719a0;
                if (TakePendingResume(0x020719b0)) goto L_020719b0;
                if (TakePendingResume(0x020719b2)) goto L_020719b2;
                if (TakePendingResume(0x020719b4)) goto L_020719b4;
                if (TakePendingResume(0x020719c4)) goto L_020719c4;
                if (TakePendingResume(0x020719d4)) goto L_020719d4;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071980, 4, true);
            NoteBlock(ctx, 0x02071980);
            // Pending scheduler events are serviced at block entry once the running cycle total
            // reaches NextEvent, before this block changes any guest state.
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x02071980);
            uint sp = ctx.R13;
            uint sb = sp - 16;
            NTRModern.ARM9.Memory.Write32(sb, ctx.R4);
            NTRModern.ARM9.Memory.Write32(sb + 4, ctx.R5);
            NTRModern.ARM9.Memory.Write32(sb + 8, ctx.R6);
            NTRModern.ARM9.Memory.Write32(sb + 12, ctx.R14);
            // The four stores form one sequential burst, so the saving that SequentialSaving
            // computes for the burst is taken back off the cycle total.
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(sb, 4, true);
            ctx.R13 = sp - 16;
            ctx.R5 = ctx.R0;
            // A zero flag in R1 selects the second loop, which clears R4 at 0x020719b2. Otherwise
            // R4 and R6 are both zeroed below, and R6 stays zero for the rest of this path.
            uint cmp = ctx.R1;
            ctx.Z = cmp == 0u;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020719b2, true);
                goto L_020719b2;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071980, 2, true);
            ctx.R4 = 0u;
            ctx.R6 = ctx.R4;
L_0207198c:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071980, 5, true);
            NoteBlock(ctx, 0x0207198c);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x0207198c);
            // The slot address is object + 0x38 + index*4. With R4 = 2 and R5 = 0x02100000, the
            // load reads 0x02100040.
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 0x38);
            uint cmp_1 = ctx.R0;
            ctx.Z = cmp_1 == 0u;
            // Empty slots skip the call and go straight to the index increment.
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020719a0, true);
                goto L_020719a0;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x02071980, 5, true);
            // The slot's first word is treated as a pointer to a table, and the word at offset
            // 0x14 of that table is the call target. R0 still holds the slot value when the call
            // is made.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R1 = ctx.R6;
            ctx.R3 = Loads.Word(ctx.R3 + 0x14);
            // Adding zero copies R6 into R2 with flags set. N and Z follow the value, while C and
            // V always come out false because adding 0 can neither carry nor overflow.
            uint a_2071995 = ctx.R6;
            uint b_2071995 = 0;
            uint total_2071995 = a_2071995 + b_2071995;
            ctx.N = (int)total_2071995 < 0;
            ctx.Z = total_2071995 == 0u;
            ctx.C = total_2071995 < a_2071995;
            ctx.V = (int)((a_2071995 ^ total_2071995) & (b_2071995 ^ total_2071995)) < 0;
            ctx.R2 = total_2071995;
            uint target_2071999 = ctx.R3;
            // The return address has bit 0 set, marking a Thumb return point. The target's own bit
            // 0 decides the state that JumpCycles charges for.
            ctx.R14 = 0x020719a1u;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(target_2071999, (target_2071999 & 1u) != 0u);
            ctx.R14 = 0x020719a1u;
            // The target is only known at run time, so LookupFunc resolves it on each call. If the
            // call is unwinding and cannot resume here, this routine returns at once.
            LookupFunc(target_2071999)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020719a0)) return;
L_020719a0:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719a0, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint a_20719a4 = ctx.R4;
            uint b_20719a4 = 4u;
            // The loop repeats while the incremented index is below 4 (unsigned), so slots 0 to 3
            // are each visited once. For example, R4 = 3 becomes 4, C is set and the loop ends.
            ctx.C = a_20719a4 >= b_20719a4;
            if (!ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x0207198c, true);
                goto L_0207198c;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719a0, 5, true);
            // Both paths finish by passing the object address plus 16 to FUN_020BE720, with R1 = 1
            // here and 0 on the zero-flag path.
            ctx.R5 = ctx.R5 + 16;
            uint a_20719b0 = ctx.R5;
            uint b_20719b0 = 0;
            uint total_20719b0 = a_20719b0 + b_20719b0;
            ctx.C = total_20719b0 < a_20719b0;
            ctx.V = (int)((a_20719b0 ^ total_20719b0) & (b_20719b0 ^ total_20719b0)) < 0;
            ctx.R0 = total_20719b0;
            uint b_20719b4 = 1u;
            ctx.N = (int)b_20719b4 < 0;
            ctx.Z = b_20719b4 == 0u;
            ctx.R1 = b_20719b4;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020be720, true);
            ctx.R14 = 0x020719b1u;
            // The direct call is bracketed by PushActiveCall and PopActiveCall with its call-site
            // address, the same address TryResumeAt checks afterwards.
            PushActiveCall(0x020719b0);
            Funcs.FUN_020BE720(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020719b0)) return;
L_020719b0:
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x020719a0, 1, true);
            uint a_20719c8 = ctx.R13;
            uint addr_20719c8 = a_20719c8;
            // The saved R4 to R6 are restored and the saved R14 becomes the exit address, so any
            // changes the callees made to those registers are undone before returning.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_20719c8);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_20719c8 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_20719c8 + 8);
            uint ___return_address = NTRModern.ARM9.Memory.Read32(addr_20719c8 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(addr_20719c8, 4, false);
            ctx.R13 = a_20719c8 + 16;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(___return_address, (___return_address & 1u) != 0u);
            // A popped address equal to the entry R14 (ignoring bit 0) is a normal return. Any
            // other value is treated as a jump, first tried against this routine's own labels.
            if ((___return_address & ~1U) != __returnAddress_2071980) {
                switch (___return_address & ~1U) {
                    case 0x0207198cU: goto L_0207198c;
                    case 0x020719a0U: goto L_020719a0;
                    case 0x020719b2U: goto L_020719b2;
                    case 0x020719b4U: goto L_020719b4;
                    case 0x020719c4U: goto L_020719c4;
                }
                // Unsigned subtraction covers both bounds in one test: unlisted addresses from
                // 0x02071982 to 0x020719D5 throw. An address such as 0x02071980 wraps to
                // 0xFFFFFFFE and falls through to IndirectJump.
                if ((___return_address & ~1U) - 0x02071982U < 0x54U) throw JumpError("FUN_02071980", 0x020719b0, ___return_address);
                // Outside this routine the address is run through IndirectJump and then TailJump,
                // which receives the R14 read beforehand and the entry return address.
                uint __temp_var_1 = ctx.R14;
                IndirectJump(ctx, ___return_address);
                TailJump(ctx, __temp_var_1, __returnAddress_2071980);
            }
            // CPSR bit 5, the Thumb state bit, is set from bit 0 of the return address before
            // returning to the host caller.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((___return_address & 1U) << 5), 0xFF);
            return;
L_020719b2:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719a0, 1, true);
            // On the zero-flag path only the index R4 is cleared; R6 keeps the caller's value and
            // is not used on this path.
            ctx.R4 = 0u;
L_020719b4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719a0, 5, true);
            NoteBlock(ctx, 0x020719b4);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) HandleEvents(ctx, 0x020719b4);
            ctx.R0 = ctx.R4 << 2;
            ctx.R0 = ctx.R5 + ctx.R0;
            ctx.R0 = Loads.Word(ctx.R0 + 0x38);
            // The compare against 0 uses subtraction flags, so C is set and V cleared for any slot
            // value, and only Z picks the branch.
            uint cmp_20719b8 = ctx.R0;
            uint b_20719b8 = 0;
            uint total_20719b8 = cmp_20719b8 - b_20719b8;
            ctx.N = (int)total_20719b8 < 0;
            ctx.Z = total_20719b8 == 0u;
            ctx.C = cmp_20719b8 >= b_20719b8;
            ctx.V = (int)((cmp_20719b8 ^ b_20719b8) & (cmp_20719b8 ^ total_20719b8)) < 0;
            if (ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020719c4, true);
                goto L_020719c4;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719a0, 1, true) + FetchCycles(0x020719c0, 2, true);
            // Here the table entry at offset 0x18 is called. At the call, R1 holds the target
            // address itself and R0 holds the slot value.
            ctx.R1 = Loads.Word(ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + 0x18);
            uint target_20719cc = ctx.R1;
            ctx.R14 = 0x020719c5u;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(target_20719cc, (target_20719cc & 1u) != 0u);
            ctx.R14 = 0x020719c5u;
            LookupFunc(target_20719cc)(ctx);
            if (IsUnwinding && !TryResumeAt(0x020719c4)) return;
L_020719c4:
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719c0, 3, true);
            ctx.R4 = ctx.R4 + 1u;
            uint a_20719c4 = ctx.R4;
            uint b_20719c4 = 4u;
            // Same bound as the first loop: four slots, indices 0 to 3.
            ctx.C = a_20719c4 >= b_20719c4;
            if (!ctx.C) {
                NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020719b4, true);
                goto L_020719b4;
            }
            NTRModern.ARM9.Scheduler.Cycles += FetchCycles(0x020719c0, 5, true);
            ctx.R5 = ctx.R5 + 16;
            uint a_20719c8_2 = ctx.R5;
            uint b_20719c8_2 = 0;
            uint total_20719c8_2 = a_20719c8_2 + b_20719c8_2;
            ctx.C = total_20719c8_2 < a_20719c8_2;
            ctx.V = (int)((a_20719c8_2 ^ total_20719c8_2) & (b_20719c8_2 ^ total_20719c8_2)) < 0;
            ctx.R0 = total_20719c8_2;
            // R1 = 0 is the only argument difference from the call to FUN_020BE720 on the
            // nonzero-flag path.
            uint b_20719d8 = 0u;
            ctx.N = (int)b_20719d8 < 0;
            ctx.Z = b_20719d8 == 0u;
            ctx.R1 = b_20719d8;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(0x020be720, true);
            ctx.R14 = 0x020719d5u;
            PushActiveCall(0x020719d4);
            Funcs.FUN_020BE720(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020719d4)) return;
L_020719d4:
            NTRModern.ARM9.Scheduler.Cycles += 1 + FetchCycles(0x020719c0, 1, true);
            // This second exit matches the first, except that a jump error names 0x020719d4 as its
            // source.
            uint a_020719e0 = ctx.R13;
            uint addr_020719e0 = a_020719e0;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(addr_020719e0);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(addr_020719e0 + 4);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(addr_020719e0 + 8);
            uint ___return_address_2 = NTRModern.ARM9.Memory.Read32(addr_020719e0 + 12);
            NTRModern.ARM9.Scheduler.Cycles -= SequentialSaving(addr_020719e0, 4, false);
            ctx.R13 = a_020719e0 + 16;
            NTRModern.ARM9.Scheduler.Cycles += JumpCycles(___return_address_2, (___return_address_2 & 1u) != 0u);
            if ((___return_address_2 & ~1U) != __returnAddress_2071980) {
                switch (___return_address_2 & ~1U) {
                    case 0x0207198cU: goto L_0207198c;
                    case 0x020719a0U: goto L_020719a0;
                    case 0x020719b2U: goto L_020719b2;
                    case 0x020719b4U: goto L_020719b4;
                    case 0x020719c4U: goto L_020719c4;
                }
                if ((___return_address_2 & ~1U) - 0x02071982U < 0x54U) throw JumpError("FUN_02071980", 0x020719d4, ___return_address_2);
                uint __temp_var_1_2 = ctx.R14;
                IndirectJump(ctx, ___return_address_2);
                TailJump(ctx, __temp_var_1_2, __returnAddress_2071980);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | ((___return_address_2 & 1U) << 5), 0xFF);
            return;
        }
    }
}
