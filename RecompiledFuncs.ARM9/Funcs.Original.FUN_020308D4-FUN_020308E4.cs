/*
 * Two routines act on the guest registers held in a RecompContext. Each one adds instruction-fetch
 * and branch cycles to Scheduler.Cycles, handles pending events once that count reaches
 * Scheduler.NextEvent, and returns through the link address, copying its bit 0 into CPSR bit 5.
 * FUN_020308D4 reads a base pointer at offset 0x194 of the structure in R0 and adds R1 times 0x30.
 * FUN_020308E4 saves R3–R5 and LR on the guest stack, then uses bits of the word at offset 0x1A0
 * of its structure to decide which other routines to call, and restores the registers when it
 * finishes. Each call site in FUN_020308E4 records its return address, so an unwound call can
 * re-enter at the matching label.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Returns in R0 the address of entry R1 in a table of 0x30-byte entries whose base is the
        /// word at R0+0x194. For example, R1 = 2 with a base of 0x02100000 gives 0x02100060. N, Z,
        /// C and V are set by the final add.
        /// </summary>
        public static void FUN_020308D4(RecompContext ctx)
        {
            const uint pc = 0x020308D4;
            Recomp.NoteEntry(pc);
            // _ReturnToLR is the incoming link address with bit 0 cleared. The exit path compares
            // against it to tell an ordinary return from a changed target.
            uint _ReturnToLR = ctx.R14 & ~1u;
            // Charges fetch time for seven instructions. Six of them, 0x020308D4–0x020308DE, lie
            // in the span starting at 0x020308C0, and one, 0x020308E0, lies in the next span.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020308C0, 6, true) + CPUTiming.FetchCycles(0x020308E0, 1, true);
            Recomp.NoteBlock(ctx, pc);
            // Due events are handled at entry, before any register or memory is touched by this
            // routine.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, pc);
            ctx.R2 = 0x65u;
            // 0x65 << 2 = 0x194, the offset of the base-pointer field.
            ctx.R2 = ctx.R2 << 2;
            ctx.R2 = Loads.Word(ctx.R0 + ctx.R2);
            ctx.R0 = 0x30u;
            // R0 becomes the byte offset of the entry, the index times 0x30. For example, index 3
            // gives 0x90.
            var __product = ctx.R1 * ctx.R0;
            ctx.R0 = __product;
            {
                var __lhs = ctx.R2;
                var __rhs = ctx.R0;
                var __result = (unchecked(__lhs + __rhs));
                ctx.N = (__result & 0x80000000u) != 0;
                ctx.Z = __result == 0;
                // C is the unsigned carry-out: the wrapped sum is below the left operand exactly
                // when the add passed 32 bits. V is set when both operands share a sign the result
                // lacks, as in 0x7FFFFFFF + 1.
                ctx.C = __result < __lhs;
                ctx.V = ((__lhs ^ __result) & (__rhs ^ __result) & 0x80000000u) != 0;
                ctx.R0 = __result;
            }
            // The return target is LR as it stands now. Bit 0 selects Thumb state and is masked
            // off for address comparisons.
            uint __target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(__target, (__target & 1u) != 0);
            if ((__target & ~1u) != _ReturnToLR)
            {
                // A target inside this routine's own body has no label to continue from, so it
                // raises JumpError instead of being followed.
                if ((__target & ~1u) >= 0x020308D6 && (__target & ~1u) <= 0x020308E1) throw Recomp.JumpError("FUN_020308D4", 0x020308E0, __target);
                uint __return = ctx.R14;
                // Any other target is dispatched indirectly. TailJump then completes the return
                // using the LR value read before the jump and _ReturnToLR.
                Recomp.IndirectJump(ctx, __target);
                Recomp.TailJump(ctx, __return, _ReturnToLR);
            }
            // Sets CPSR bit 5, the Thumb state bit, to LR bit 0, so execution continues in the
            // state the return address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Works on the structure passed in R0, which is kept in R4. It first calls FUN_01FF97D0
        /// with R0 = 0, R1 = R4+0x120 and R2 = 0x20. It then reads bits 9, 8, 2 and 1 of the flag
        /// word at R4+0x1A0, plus the pointer at R4+0x190, to choose which calls to FUN_0201E724,
        /// FUN_020018C0 and FUN_0201D030 to make.
        /// </summary>
        public static void FUN_020308E4(RecompContext ctx)
        {
            const uint pc = 0x020308E4;
            Recomp.NoteEntry(pc);
            uint _ReturnToLR = ctx.R14 & ~1u;
            // When a resume is pending, the first accepted address jumps straight to its label,
            // with the registers already in ctx. Each address is either a return point after a
            // call or a branch target.
            if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x020308F6)) goto L0; if (Recomp.TakePendingResume(0x02030906)) goto L1; if (Recomp.TakePendingResume(0x02030916)) goto L2; if (Recomp.TakePendingResume(0x0203092C)) goto L3; if (Recomp.TakePendingResume(0x02030932)) goto L4; if (Recomp.TakePendingResume(0x02030936)) goto L5; if (Recomp.TakePendingResume(0x0203093E)) goto L6; if (Recomp.TakePendingResume(0x02030950)) goto L7; if (Recomp.TakePendingResume(0x02030962)) goto L8; if (Recomp.TakePendingResume(0x0203097A)) goto L9; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020308E0, 9, true);
            Recomp.NoteBlock(ctx, pc);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, pc);
            {
                // Pushes R3, R4, R5 and LR as four words below SP, lowest register at the lowest
                // address, then lowers SP by 16. L9 pops the same layout.
                var __base = ctx.R13;
                var __address = (unchecked(__base - 16u));
                Memory.Write32(__address, ctx.R3);
                Memory.Write32(__address + 4, ctx.R4);
                Memory.Write32(__address + 8, ctx.R5);
                Memory.Write32(__address + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__address, 4, true);
                ctx.R13 = unchecked(__base - 16u);
            }
            ctx.R5 = 0x12u;
            ctx.R4 = ctx.R0;
            // 0x12 << 4 = 0x120. R5 keeps this offset and is later raised to 0x1A0.
            ctx.R5 = ctx.R5 << 4;
            ctx.R0 = 0u;
            {
                var __lhs = ctx.R4;
                var __rhs = ctx.R5;
                var __result = (unchecked(__lhs + __rhs));
                ctx.C = __result < __lhs;
                ctx.V = ((__lhs ^ __result) & (__rhs ^ __result) & 0x80000000u) != 0;
                ctx.R1 = __result;
            }
            // R2 = 0x20 is the third argument. Only N and Z change here, so C and V keep the
            // values from the add above.
            uint __operand = 0x20u;
            ctx.N = (__operand & 0x80000000u) != 0;
            ctx.Z = __operand == 0;
            ctx.R2 = __operand;
            Scheduler.Cycles += 2;
            // The link value has bit 0 set, so the callee returns in Thumb state to 0x020308F6,
            // the address registered as resume point L0.
            ctx.R14 = 0x020308F7u;
            Recomp.PushActiveCall(0x020308F6);
            Funcs.FUN_01FF97D0(ctx);
            Recomp.PopActiveCall();
            // While unwinding, execution continues only if TryResumeAt accepts this return
            // address. Otherwise the routine exits at once and skips the pop at L9.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020308F6)) return;
        L0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020308E0, 5, true);
            // 0x120 + 0x80 = 0x1A0, the offset of the flag word tested through the rest of the
            // routine.
            ctx.R5 = unchecked(ctx.R5 + 0x80u);
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R5);
            // Shifting left 22, then right 31, isolates bit 9. For 0x00000200 R1 becomes 1; for
            // 0x00000100 it is 0.
            ctx.R1 = ctx.R0 << 22;
            ctx.R1 = ctx.R1 >> 31;
            ctx.Z = ctx.R1 == 0u;
            // If bit 9 is set, execution falls through to L1. Otherwise bit 8 decides, and when
            // both bits are clear the FUN_0201E724 call is skipped.
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030906, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030900, 3, true);
                ctx.R0 = ctx.R0 << 23;
                ctx.R0 = ctx.R0 >> 31;
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z == true)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02030916, true);
                    goto L2;
                }
            }
        L1: ;
            // Calls FUN_0201E724 with R0 = the word at R4+0xA0, R1 = 0 and R2 = 2 << 14 = 0x8000.
            // L8 makes the same call with R1 = 1.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030900, 8, true);
            ctx.R0 = ctx.R4;
            {
                var __lhs = ctx.R0;
                const uint __rhs = 0xA0u;
                var __result = (unchecked(__lhs + __rhs));
                ctx.V = ((__lhs ^ __result) & (__rhs ^ __result) & 0x80000000u) != 0;
                ctx.R0 = __result;
            }
            ctx.R2 = 2u;
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R1 = 0u;
            {
                var __result = ctx.R2 << 14;
                ctx.N = (__result & 0x80000000u) != 0;
                ctx.Z = __result == 0;
                // C takes the last bit shifted out, bit 18 of R2 (0x40000). With R2 = 2 it is
                // clear.
                ctx.C = (ctx.R2 & 0x40000u) != 0;
                ctx.R2 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E724, true);
            ctx.R14 = 0x02030917u;
            Recomp.PushActiveCall(0x02030916);
            Funcs.FUN_0201E724(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02030916)) return;
        L2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030900, 5, true);
            ctx.R1 = 0x19u;
            ctx.R1 = ctx.R1 << 4;
            // R0 is the word at R4+0x190. If it is zero, or if bit 1 of the flag word is clear, L3
            // replaces it with R4+0x160 before FUN_020018C0 is called.
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R1);
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203092C, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030920, 5, true);
                {
                    var __lhs = ctx.R1;
                    const uint __rhs = 0x10u;
                    var __result = (unchecked(__lhs + __rhs));
                    ctx.V = ((__lhs ^ __result) & (__rhs ^ __result) & 0x80000000u) != 0;
                    ctx.R1 = __result;
                }
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R1);
                ctx.R1 = ctx.R1 << 30;
                // C is bit 30 of the shifted value, which is bit 0 of the loaded word: the last
                // bit dropped by the right shift.
                ctx.C = (ctx.R1 & 0x40000000u) != 0;
                ctx.R1 = ctx.R1 >> 31;
                ctx.N = (ctx.R1 & 0x80000000u) != 0;
                ctx.Z = ctx.R1 == 0u;
                if (ctx.Z == true)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203092C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02030920, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02030932, true);
                    // With a non-null pointer and bit 1 set, L3 is skipped, so FUN_020018C0
                    // receives the pointer from offset 0x190.
                    goto L4;
                }
            }
        L3: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030920, 3, true);
            ctx.R0 = 0x16u;
            // 0x16 << 4 = 0x160.
            ctx.R0 = ctx.R0 << 4;
            {
                var __lhs = ctx.R4;
                var __rhs = ctx.R0;
                var __result = (unchecked(__lhs + __rhs));
                ctx.N = (__result & 0x80000000u) != 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = ((__lhs ^ __result) & (__rhs ^ __result) & 0x80000000u) != 0;
                ctx.R0 = __result;
            }
        L4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030920, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020018C0, true);
            ctx.R14 = 0x02030937u;
            Recomp.PushActiveCall(0x02030936);
            Funcs.FUN_020018C0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02030936)) return;
        L5: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030920, 4, true);
            ctx.R0 = ctx.R4;
            {
                var __lhs = ctx.R0;
                // FUN_0201D030 is called with R0 = R4+0xA4.
                const uint __rhs = 0xA4u;
                var __result = (unchecked(__lhs + __rhs));
                ctx.N = (__result & 0x80000000u) != 0;
                ctx.Z = __result == 0;
                ctx.C = __result < __lhs;
                ctx.V = ((__lhs ^ __result) & (__rhs ^ __result) & 0x80000000u) != 0;
                ctx.R0 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201D030, true);
            ctx.R14 = 0x0203093Fu;
            Recomp.PushActiveCall(0x0203093E);
            Funcs.FUN_0201D030(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203093E)) return;
        L6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030920, 1, true) + CPUTiming.FetchCycles(0x02030940, 5, true);
            ctx.R1 = 0x1Au;
            ctx.R1 = ctx.R1 << 4;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
            // Shifting left 29, then right 31, tests bit 2 of the flag word. If the bit is set, it
            // is cleared and the word is stored back; for example, 0x204 becomes 0x200.
            ctx.R0 = ctx.R2 << 29;
            ctx.R0 = ctx.R0 >> 31;
            ctx.Z = ctx.R0 == 0u;
            if (ctx.Z == true)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030950, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030940, 3, true);
                ctx.R0 = 4u;
                ctx.R2 = ctx.R2 & ~ctx.R0;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
            }
        L7: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030940, 6, true);
            // Reloads the flag word after the bit-2 update. The same bit 9 and bit 8 test as at L0
            // then decides whether L8 runs.
            ctx.R0 = 0x1Au;
            ctx.R0 = ctx.R0 << 4;
            ctx.R0 = Loads.Word(ctx.R4 + ctx.R0);
            ctx.R1 = ctx.R0 << 22;
            ctx.R1 = ctx.R1 >> 31;
            ctx.Z = ctx.R1 == 0u;
            if (ctx.Z == false)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02030962, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02030940, 2, true) + CPUTiming.FetchCycles(0x02030960, 1, true);
                ctx.R0 = ctx.R0 << 23;
                // C gets bit 7 of the loaded word, which sits at bit 30 after the left shift by
                // 23.
                ctx.C = (ctx.R0 & 0x40000000u) != 0;
                ctx.R0 = ctx.R0 >> 31;
                ctx.N = (ctx.R0 & 0x80000000u) != 0;
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z == true)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203097A, true);
                    goto L9;
                }
            }
        L8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030960, 12, true);
            ctx.R1 = 0x1Au;
            ctx.R1 = ctx.R1 << 4;
            ctx.R2 = Loads.Word(ctx.R4 + ctx.R1);
            // The mask constant is read as a word from 0x0203097C and charged as such. ANDing with
            // 0xFFFFFDFF clears only bit 9 and leaves bit 8 as it was.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203097C);
            ctx.R0 = 0xFFFFFDFFu;
            ctx.R0 = ctx.R0 & ctx.R2;
            Memory.Write32(ctx.R4 + ctx.R1, ctx.R0);
            {
                var __lhs = ctx.R4;
                const uint __rhs = 0xA0u;
                var __result = (unchecked(__lhs + __rhs));
                ctx.V = ((__lhs ^ __result) & (__rhs ^ __result) & 0x80000000u) != 0;
                // R4 now points at the old R4+0xA0. L9 restores the pushed R4, so this change does
                // not outlast the routine.
                ctx.R4 = __result;
            }
            ctx.R1 = 1u;
            ctx.R0 = Loads.Word(ctx.R4);
            {
                var __result = ctx.R1 << 15;
                ctx.N = (__result & 0x80000000u) != 0;
                ctx.Z = __result == 0;
                // C is bit 17 of R1, the last bit shifted out by the shift of 15. With R1 = 1 it
                // is clear, and R2 = 0x8000.
                ctx.C = (ctx.R1 & 0x20000u) != 0;
                ctx.R2 = __result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E724, true);
            ctx.R14 = 0x0203097Bu;
            Recomp.PushActiveCall(0x0203097A);
            Funcs.FUN_0201E724(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203097A)) return;
        L9: ;
            Scheduler.Cycles += 1;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02030960, 1, true);
            uint __loaded;
            {
                var __base = ctx.R13;
                var __address = __base;
                // Pops the layout pushed at entry: R3, R4 and R5 from the first three words and
                // the return address from the fourth. SP then rises by 16.
                ctx.R3 = Memory.Read32(__address);
                ctx.R4 = Memory.Read32(__address + 4);
                ctx.R5 = Memory.Read32(__address + 8);
                __loaded = Memory.Read32(__address + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__address, 4, false);
                ctx.R13 = unchecked(__base + 16u);
                Scheduler.Cycles += CPUTiming.JumpCycles(__loaded, (__loaded & 1u) != 0);
                if ((__loaded & ~1u) != _ReturnToLR)
                {
                    // A popped address that matches one of this routine's labels continues there
                    // as a local branch instead of leaving.
                    switch (__loaded & ~1u)
                    {
                        case 0x02030906u: goto L1;
                        case 0x02030916u: goto L2;
                        case 0x0203092Cu: goto L3;
                        case 0x02030932u: goto L4;
                        case 0x02030950u: goto L7;
                        case 0x02030962u: goto L8;
                        case 0x0203097Au: goto L9;
                    }
                    // Other addresses in 0x020308E6–0x0203097F have no label and raise JumpError.
                    // Addresses outside that range go through IndirectJump and TailJump.
                    if ((__loaded & ~1u) >= 0x020308E6 && (__loaded & ~1u) <= 0x0203097F) throw Recomp.JumpError("FUN_020308E4", 0x0203097A, __loaded);
                    uint __return = ctx.R14;
                    Recomp.IndirectJump(ctx, __loaded);
                    Recomp.TailJump(ctx, __return, _ReturnToLR);
                }
            }
            // Bit 0 of the popped address becomes CPSR bit 5, which selects Thumb or ARM state for
            // the caller.
            ctx.WriteCPSR((ctx.CPSR & ~32u) | ((__loaded & 1u) << 5), 0xFF);
        }
    }
}
