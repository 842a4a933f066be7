/*
 * Runs a group of guest CPU routines on a shared RecompContext. Registers, flags and CPSR carry
 * all arguments and results, guest memory is reached through Memory and Loads, and
 * Scheduler.Cycles adds a cycle estimate for fetches, loads, stores and branches. FUN_02025A68 and
 * FUN_02025AE4 set up registers and pass control to FUN_02025A78. That routine fills a 64-byte
 * stack buffer through FUN_02012270 and copies its 32 halfwords into a 64-byte slot chosen by R0.
 * FUN_02025B10 and FUN_02025B28 copy halfwords to an address held in a word, which they advance by
 * 2 per halfword. Calls are wrapped in PushActiveCall/PopActiveCall, and the resume checks let a
 * pending resume re-enter a routine at the label after a call.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System.Runtime.CompilerServices;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Copies R1 into R2 and loads the fixed word 34581288 into R1. It then jumps to
        /// FUN_02025A78, which receives R0 unchanged as its slot index.
        /// </summary>
        public static void FUN_02025A68(RecompContext ctx)
        {
            Recomp.NoteEntry(33708648); // 0x02025A68
            // The caller's return address with bit 0 cleared; a jump that lands exactly there is
            // treated as a plain return rather than an indirect jump.
            uint lr_mask = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33708640u, 4, true);
            // loc_02025A68
            Recomp.NoteBlock(ctx, 33708648); // 0x02025A68
            // Once the accumulated cycles reach NextEvent, pending scheduler events run before the
            // block's first instruction.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708648);
            {
                // Adding 0 copies R1 into R2 and sets N and Z from the value; C and V always come
                // out false, because adding 0 can neither carry nor overflow.
                uint __a = ctx.R1;
                uint __b = 0u;
                uint __r = unchecked(__a + __b);
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R2 = __r;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708656u);
            ctx.R1 = 34581288u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708660u);
            // 33708665 is FUN_02025A78's entry 33708664 with bit 0 set, so JumpCycles below is
            // charged with the Thumb flag true.
            ctx.R3 = 33708665u;
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr_mask)
            {
                // Targets from 33708650 to 33708663 lie inside this routine's own span and raise
                // JumpError; here 33708664 minus 33708650 is 14, so the check passes.
                if ((target & ~1u) - 33708650u < 14u)
                    throw Recomp.JumpError("FUN_02025A68", 33708654, target);
                // R14 is captured before IndirectJump, so TailJump receives the value it had at
                // the jump.
                uint retLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retLr, lr_mask);
            }
            // Bit 5 (0x20) of CPSR is the ARM Thumb state bit; copying bit 0 of R14 into it makes
            // a return to an odd address continue in Thumb state.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes a slot index in R0 and three more argument words in R1 to R3. It fills a 64-byte
        /// stack buffer by calling FUN_02012270 and passes the slot address 34767696 + R0*64 to
        /// FUN_02025A54. It then copies 32 buffer halfwords into that slot, adding 65248 to values
        /// in 48..57, 65..90 and 97..122.
        /// </summary>
        public static void FUN_02025A78(RecompContext ctx)
        {
            Recomp.NoteEntry(33708664); // 0x02025A78
            uint lr_mask = ctx.R14 & ~1u;
            // A pending resume naming a call's return address or a loop label jumps straight to
            // that label, skipping the prologue, so the registers and frame are taken from ctx as
            // they stand.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33708694)) goto L0;
                if (Recomp.TakePendingResume(33708700)) goto L1;
                if (Recomp.TakePendingResume(33708704)) goto L2;
                if (Recomp.TakePendingResume(33708720)) goto L3;
                if (Recomp.TakePendingResume(33708730)) goto L4;
                if (Recomp.TakePendingResume(33708738)) goto L5;
                if (Recomp.TakePendingResume(33708744)) goto L6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708640u, 4, true) + CPUTiming.FetchCycles(33708672u, 11, true);
            // loc_02025A78
            Recomp.NoteBlock(ctx, 33708664); // 0x02025A78
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708664);
            // The incoming R0 to R3 are stored just below the caller's stack pointer, so once the
            // frame below is built they sit contiguously at R13+88 through R13+103 and can be
            // walked through a pointer.
            uint __psa = ctx.R13 - 16u;
            Memory.Write32(__psa, ctx.R0);
            Memory.Write32(__psa + 4u, ctx.R1);
            Memory.Write32(__psa + 8u, ctx.R2);
            Memory.Write32(__psa + 12u, ctx.R3);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__psa, 4, true);
            ctx.R13 = __psa;
            // R3 is saved here as well, so the epilogue can restore R3 to R7 as five words and
            // then read the sixth word, the saved R14.
            uint __psb = ctx.R13 - 24u;
            Memory.Write32(__psb, ctx.R3);
            Memory.Write32(__psb + 4u, ctx.R4);
            Memory.Write32(__psb + 8u, ctx.R5);
            Memory.Write32(__psb + 12u, ctx.R6);
            Memory.Write32(__psb + 16u, ctx.R7);
            Memory.Write32(__psb + 20u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__psb, 6, true);
            ctx.R13 = __psb;
            // Reserves the 64-byte buffer that FUN_02012270 fills and the loop below reads as 32
            // halfwords.
            ctx.R13 = ctx.R13 - 64u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708764u);
            ctx.R7 = 34767696u;
            // The byte offset of slot R0; for example R0 = 3 gives 192, putting the slot at
            // 34767696 + 192 = 34767888.
            ctx.R5 = (uint)((int)ctx.R0 << 6);
            // R6 is the address of the stacked R1 word rounded down to a multiple of 4; R3 = R6 +
            // 4 then points at the stacked R2 and R3 that follow it.
            ctx.R6 = ctx.R13 + 92u;
            ctx.R3 = 3u;
            ctx.R6 = ctx.R6 & ~ctx.R3;
            // R2 gets the stacked R1 value itself.
            ctx.R2 = Loads.Word(ctx.R13 + 92u);
            ctx.R4 = (uint)((int)ctx.R7 + (int)ctx.R5);
            // FUN_02012270 is called with R0 = the buffer, R1 = 32, R2 = the incoming R1 and R3 =
            // the address of the incoming R2 and R3 words.
            ctx.R0 = ctx.R13;
            ctx.R1 = 32u;
            {
                uint __a = ctx.R6;
                uint __b = 4u;
                uint __r = unchecked(__a + __b);
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R3 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33628784u, true);
            // 33708695 is the resume address 33708694 with bit 0 set; 33708694 is also the key
            // that sends a pending resume to L0.
            ctx.R14 = 33708695u;
            Recomp.PushActiveCall(33708694);
            Funcs.FUN_02012270(ctx);
            Recomp.PopActiveCall();
            // While an unwind is in progress, execution continues only if TryResumeAt accepts this
            // address; otherwise the routine returns at once and the remaining steps do not run.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33708694)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708672u, 3, true);
            {
                // R4, the slot address, becomes R0 for FUN_02025A54; R4 is kept for the copy loop.
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = unchecked(__a + __b);
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R0 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33708628u, true);
            ctx.R14 = 33708701u;
            Recomp.PushActiveCall(33708700); // 0x02025A54
            Funcs.FUN_02025A54(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33708700)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708672u, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708768u);
            // R3 holds the value added to in-range halfwords, and R0 is the halfword index, which
            // counts from 0 to 31.
            ctx.R3 = 65248u;
            ctx.R0 = 0u;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 5, true);
            Recomp.NoteBlock(ctx, 33708704); // 0x02025AA0
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708704);
            // R1 = index * 2 also serves as the byte offset into the slot, so halfword i of the
            // buffer goes to halfword i of the slot.
            ctx.R1 = (uint)((int)ctx.R0 << 1);
            ctx.R2 = ctx.R13;
            ctx.R2 = Loads.Halfword(ctx.R2 + ctx.R1);
            {
                uint __a = ctx.R2;
                uint __b = 48u;
                ctx.C = __a >= __b;
            }
            // Values below 48 move on to the 65..90 test; 48 through 57 go to L5.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708720u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 2, true);
                {
                    uint __a = ctx.R2;
                    uint __b = 57u;
                    uint __r = unchecked(__a - __b);
                    ctx.Z = __r == 0;
                    ctx.C = __a >= __b;
                }
                // C set and Z clear means R2 is above 57 (unsigned), so the value is tested
                // against the next range.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708720u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708738u, true);
                    goto L5;
                }
            }
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 2, true);
            {
                uint __a = ctx.R2;
                uint __b = 65u;
                ctx.C = __a >= __b;
            }
            // Below 65 goes on to the 97..122 test; 65 through 90 go to L5, and values above 90
            // fall through to that test as well.
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33708730u, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 2, true);
                {
                    uint __a = ctx.R2;
                    uint __b = 90u;
                    uint __r = unchecked(__a - __b);
                    ctx.Z = __r == 0;
                    ctx.C = __a >= __b;
                }
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708730u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708738u, true);
                    goto L5;
                }
            }
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 2, true);
            {
                uint __a = ctx.R2;
                uint __b = 97u;
                ctx.C = __a >= __b;
                // Below 97 no range matched, so the value is stored unchanged at L6.
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708744u, true);
                    goto L6;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708704u, 1, true) + CPUTiming.FetchCycles(33708736u, 1, true);
            {
                uint __a = ctx.R2;
                uint __b = 122u;
                uint __r = unchecked(__a - __b);
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                // Values above 122 are stored unchanged; 97 through 122 fall into L5.
                if (ctx.C && !ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708744u, true);
                    goto L6;
                }
            }
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708736u, 3, true);
            // The left then right shift keeps the low 16 bits; for example 65 becomes 65313 and
            // 122 becomes 65370.
            ctx.R2 = ctx.R2 + ctx.R3;
            ctx.R2 = ctx.R2 << 16;
            ctx.R2 = ctx.R2 >> 16;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708736u, 4, true);
            // The index is incremented before the store, but R1 still holds the old index * 2, so
            // the store targets the current halfword.
            ctx.R0 = unchecked(ctx.R0 + 1);
            Memory.Write16(ctx.R4 + ctx.R1, (ushort)ctx.R2);
            {
                uint __a = ctx.R0;
                uint __b = 32u;
                uint __r = unchecked(__a - __b);
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __a >= __b;
                ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                // N != V is a signed less-than against 32, so a run starting at L2 with R0 = 0
                // stores exactly 32 halfwords.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33708704u, true);
                    goto L2;
                }
            }
            Scheduler.Cycles += 2L + CPUTiming.FetchCycles(33708736u, 5, true);
            // Frees the buffer and restores R3 to R7. The saved R14 is then read into R3, and 4 +
            // 16 bytes drop it and the four argument words.
            ctx.R13 = ctx.R13 + 64u;
            uint __ea = ctx.R13;
            ctx.R3 = Memory.Read32(__ea);
            ctx.R4 = Memory.Read32(__ea + 4);
            ctx.R5 = Memory.Read32(__ea + 8);
            ctx.R6 = Memory.Read32(__ea + 12);
            ctx.R7 = Memory.Read32(__ea + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea, 5, false);
            ctx.R13 = __ea + 20u;
            uint __eb = ctx.R13;
            ctx.R3 = Memory.Read32(__eb);
            ctx.R13 = ctx.R13 + 4u;
            ctx.R13 = ctx.R13 + 16u;
            uint target = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr_mask)
            {
                // A target equal to a loop label continues inside this routine. Other targets from
                // 33708666 to 33708771 throw JumpError, and anything else becomes an indirect tail
                // jump.
                switch (target & ~1u)
                {
                    case 33708704: goto L2;
                    case 33708720: goto L3;
                    case 33708730: goto L4;
                    case 33708738: goto L5;
                    case 33708744: goto L6;
                    default:
                        if ((target & ~1u) - 33708666u < 106u)
                            throw Recomp.JumpError("FUN_02025A78", 33708760, target);
                        uint retLr = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, retLr, lr_mask);
                        break;
                }
            }
            // Here the Thumb bit comes from the popped return address in target.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((target & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Calls FUN_020185E8 twice, each time with R0 = the incoming R1 and R1 = 100. It then
        /// calls FUN_02025A78 with R0 = the incoming R0, R1 = 34581294, R2 = the first call's R0
        /// result and R3 = the second call's R1 result.
        /// </summary>
        public static void FUN_02025AE4(RecompContext ctx)
        {
            Recomp.NoteEntry(33708772); // 0x02025AE4
            uint lr_mask = ctx.R14 & ~1u;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33708786)) goto L0;
                if (Recomp.TakePendingResume(33708796)) goto L1;
                if (Recomp.TakePendingResume(33708808)) goto L2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33708768u, 7, true);
            // loc_02025AE4
            Recomp.NoteBlock(ctx, 33708772); // 0x02025AE4
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708772);
            // Saves R4 to R6 and R14; R5 and R6 carry the incoming R0 and R1 across all three
            // calls.
            uint __psa = ctx.R13 - 16u;
            Memory.Write32(__psa, ctx.R4);
            Memory.Write32(__psa + 4u, ctx.R5);
            Memory.Write32(__psa + 8u, ctx.R6);
            Memory.Write32(__psa + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__psa, 4, true);
            ctx.R13 = __psa;
            ctx.R6 = ctx.R1;
            ctx.R5 = ctx.R0;
            {
                // Copies R6 into R0; N and Z are set afterward from R1 = 100, so both end up
                // false.
                uint __a = ctx.R6;
                uint __b = 0u;
                uint __r = unchecked(__a + __b);
                ctx.C = __r < __a;
                ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R0 = __r;
            }
            ctx.R1 = 100u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33708787u;
            Recomp.PushActiveCall(33708786);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33708786)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708768u, 5, true);
            // The first call's R0 is moved to R4 so that R0 can carry the second call's argument.
            ctx.R4 = ctx.R0;
            {
                uint __a = ctx.R6;
                uint __b = 0u;
                uint __r = unchecked(__a + __b);
                ctx.C = __r < __a;
                ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R0 = __r;
            }
            ctx.R1 = 100u;
            ctx.N = (int)ctx.R1 < 0;
            ctx.Z = ctx.R1 == 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654248u, false);
            ctx.R14 = 33708797u;
            Recomp.PushActiveCall(33708796);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33708796)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33708768u, 2, true) + CPUTiming.FetchCycles(33708800u, 4, true);
            // Only the second call's R1 result is used; its R0 result is overwritten when R0 is
            // reloaded from R5.
            ctx.R3 = ctx.R1;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33708812u);
            ctx.R1 = 34581294u;
            ctx.R0 = ctx.R5;
            {
                uint __a = ctx.R4;
                uint __b = 0u;
                uint __r = unchecked(__a + __b);
                ctx.N = (int)__r < 0;
                ctx.Z = __r == 0;
                ctx.C = __r < __a;
                ctx.V = (((__a ^ __r) & (__b ^ __r)) >> 31) != 0;
                ctx.R2 = __r;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(33708664u, true);
            ctx.R14 = 33708809u;
            Recomp.PushActiveCall(33708808); // 0x02025A78
            Funcs.FUN_02025A78(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33708808)) return;
            L2:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33708800u, 1, true);
            // Pops R4 to R6; the fourth word, the saved R14, goes to __eb and becomes the return
            // target.
            uint __ea = ctx.R13;
            ctx.R4 = Memory.Read32(__ea);
            ctx.R5 = Memory.Read32(__ea + 4);
            ctx.R6 = Memory.Read32(__ea + 8);
            uint __eb = Memory.Read32(__ea + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea, 4, false);
            ctx.R13 = __ea + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__eb, (__eb & 1) != 0);
            if ((__eb & ~1u) != lr_mask)
            {
                // Targets from 33708774 to 33708815 lie inside this routine and throw JumpError.
                if ((__eb & ~1u) - 33708774u < 42u)
                    throw Recomp.JumpError("FUN_02025AE4", 33708808, __eb);
                uint retLr = ctx.R14;
                Recomp.IndirectJump(ctx, __eb);
                Recomp.TailJump(ctx, retLr, lr_mask);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__eb & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Takes R1 and R2 as addresses of pointer words. It stores the halfword just below *R2's
        /// pointer at *R1's pointer, advances *R1 by 2 and returns 1 in R0. For example, *R1 = 4096
        /// and *R2 = 8194 copy the halfword at 8192 to 4096 and leave *R1 = 4098.
        /// </summary>
        public static void FUN_02025B10(RecompContext ctx)
        {
            Recomp.NoteEntry(33708816); // 0x02025B10
            uint lr_mask = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33708800u, 8, true) + CPUTiming.FetchCycles(33708832u, 1, true);
            // loc_02025B10
            Recomp.NoteBlock(ctx, 33708816); // 0x02025B10
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708816);
            ctx.R3 = Loads.Word(ctx.R1);
            // The advanced pointer is written back first, while the old one stays in R3 as the
            // store address.
            ctx.R0 = unchecked(ctx.R3 + 2u);
            Memory.Write32(ctx.R1, ctx.R0);
            // The word at R2 is only read; just its copy in R0 is decremented by 2.
            ctx.R0 = Loads.Word(ctx.R2);
            {
                uint __a = ctx.R0;
                uint __b = 2u;
                uint __r = unchecked(__a - __b);
                ctx.C = __a >= __b;
                ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                ctx.R0 = __r;
            }
            ctx.R0 = Loads.Halfword(ctx.R0);
            Memory.Write16(ctx.R3, (ushort)ctx.R0);
            ctx.R0 = 1u;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0;
            // Returns straight through R14 with no stack frame; targets from 33708818 to 33708833
            // throw JumpError.
            uint target = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1) != 0);
            if ((target & ~1u) != lr_mask)
            {
                if ((target & ~1u) - 33708818u < 16u)
                    throw Recomp.JumpError("FUN_02025B10", 33708832, target);
                uint retLr = ctx.R14;
                Recomp.IndirectJump(ctx, target);
                Recomp.TailJump(ctx, retLr, lr_mask);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Pushes R4 and R14, runs static_0_02025B34 at 33708852, then finishes with TailJump to
        /// the incoming R14.
        /// </summary>
        public static void FUN_02025B24(RecompContext ctx)
        {
            Recomp.NoteEntry(33708836); // 0x02025B24
            uint lr_mask = ctx.R14 & ~1u;
            Scheduler.Cycles += CPUTiming.FetchCycles(33708832u, 2, true);
            // loc_02025B24
            Recomp.NoteBlock(ctx, 33708836); // 0x02025B24
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                Recomp.HandleEvents(ctx, 33708836);
            uint __psa = ctx.R13 - 8u;
            Memory.Write32(__psa + 0, ctx.R4);
            Memory.Write32(__psa + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__psa, 2, true);
            // R13 ends equal to __psa, the address of the saved R4.
            ctx.R13 = ctx.R13 - 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(33708852u, true);
            uint target = ctx.R14;
            Funcs.static_0_02025B34(ctx);
            Recomp.TailJump(ctx, target, lr_mask);
        }

        /// <summary>
        /// Copies halfwords from R1 onward to the address held in the word at R0, advancing that
        /// word by 2 per halfword. It stops when the next source halfword is 0 (that halfword is
        /// not copied) or the advanced address reaches R2, then pops R4 and a return address.
        /// </summary>
        public static void FUN_02025B28(RecompContext ctx)
        {
            Recomp.NoteEntry(33708840); // 0x02025B28
            uint lr_mask = ctx.R14 & ~1u;
            // A pending resume at 33708864 skips the copy loop and goes straight to the pop.
            if (!(Recomp.HasPendingResume && Recomp.TakePendingResume(33708864)))
            {
                while (true)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33708832u, 9, true);
                    // loc_02025B28
                    Recomp.NoteBlock(ctx, 33708840); // 0x02025B28
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33708840);
                    // The word at R0 is advanced before the store, and the store goes to R4. On
                    // the first pass R4 is as passed in; after that it holds the address reloaded
                    // at the end of the previous pass, which is this pass's pre-advance value.
                    ctx.R3 = Loads.Word(ctx.R0);
                    ctx.R3 = unchecked(ctx.R3 + 2u);
                    Memory.Write32(ctx.R0, ctx.R3);
                    ctx.R3 = Loads.Halfword(ctx.R1);
                    ctx.R1 = unchecked(ctx.R1 + 2u);
                    Memory.Write16(ctx.R4, (ushort)ctx.R3);
                    // Looks at the next source halfword; for example, source 7, 9, 0 stores 7 and
                    // 9 and advances the word at R0 by 4.
                    ctx.R3 = Loads.Halfword(ctx.R1);
                    {
                        uint __a = ctx.R3;
                        uint __b = 0u;
                        uint __r = unchecked(__a - __b);
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0;
                        ctx.C = __a >= __b;
                        ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(33708864u, true);
                            break;
                        }
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(33708832u, 3, true);
                    ctx.R4 = Loads.Word(ctx.R0);
                    {
                        uint __a = ctx.R4;
                        uint __b = ctx.R2;
                        uint __r = unchecked(__a - __b);
                        ctx.N = (int)__r < 0;
                        ctx.Z = __r == 0;
                        ctx.C = __a >= __b;
                        ctx.V = (((__a ^ __b) & (__a ^ __r)) >> 31) != 0;
                        // Ends once the advanced address is at or above R2 (unsigned). For
                        // example, a start of 100 with R4 = 100 and R2 = 104 stores at 100 and
                        // 102, then stops because 104 >= 104.
                        if (ctx.C)
                            break;
                        Scheduler.Cycles += CPUTiming.JumpCycles(33708840u, true);
                    }
                }
            }
            // Pops R4 and the return address, in the order FUN_02025B24 pushes them.
            while (true)
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(33708864u, 1, true);
                uint __ea = ctx.R13;
                ctx.R4 = Memory.Read32(__ea);
                uint __eb = Memory.Read32(__ea + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__ea, 2, false);
                ctx.R13 = __ea + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__eb, (__eb & 1) != 0);
                if ((__eb & ~1u) != lr_mask)
                {
                    // A return address equal to this pop's own address repeats the pop with the
                    // next saved pair.
                    if ((__eb & ~1u) == 33708864)
                        continue;
                    // Other targets from 33708842 to 33708865 lie inside this routine and throw
                    // JumpError.
                    if ((__eb & ~1u) - 33708842u < 24u)
                        throw Recomp.JumpError("FUN_02025B28", 33708864, __eb);
                    uint retLr = ctx.R14;
                    Recomp.IndirectJump(ctx, __eb);
                    Recomp.TailJump(ctx, retLr, lr_mask);
                }
                break;
            }
            // The Thumb bit is taken from bit 0 of R14, not from the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
