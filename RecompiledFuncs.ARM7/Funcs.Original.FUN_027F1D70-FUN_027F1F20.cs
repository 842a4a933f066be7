/*
 * Fills a run of consecutive addresses, starting at R9, by calling FUN_027EB86C with a destination
 * address in R0 and a value in R1. FUN_027F1D70 advances R9 by FUN_027F2B0C's result and fills
 * eighteen slots from constants, R11 and fields of the structure at R6. It stores two 16-bit
 * offsets from R10 into that structure, appends both bytes of a halfword read through a
 * literal-pool word, then hands off to FUN_027F1F20. FUN_027F1F20 and static_2_027F1F00 call each
 * other as a loop: while R5 is below the halfword at R6+160, the value FUN_027EB898 returns for R4
 * is passed for address R9, and R4, R5 and R9 each advance by one. All four methods add to
 * Scheduler.Cycles and call HandleEvents once NextEvent is reached, and the three with
 * pending-resume checks can restart directly after any call they made.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R9 to be the write position, R10 a base address that offsets are measured from,
        /// R6 a structure whose halfwords at 14, 116, 122 and 160 and word at 156 are read, R5 a
        /// structure whose halfword at 32 may be read, and R11 a value repeated into several slots.
        /// </summary>
        public static void FUN_027F1D70(RecompContext ctx)
        {
            // === FUN_027f1d70 @ 0x027f1d70 ===
            Recomp.NoteEntry(41885040u);
            // Bit 0 is cleared from the caller's return address. The result is kept so the final
            // TailJump can be given the entry return address even though R14 is overwritten by
            // every call below.
            uint _lrOrig2027F1D70 = ctx.R14 & ~1u;
            // When a resume is pending, control jumps straight to the label that follows the
            // matching call. Each address tested here equals the R14 value set before one of the
            // calls. The address is tested only when a resume is actually pending.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41885048u)) goto __resume_41885048;
                if (Recomp.TakePendingResume(41885064u)) goto __resume_41885064;
                if (Recomp.TakePendingResume(41885076u)) goto __resume_41885076;
                if (Recomp.TakePendingResume(41885092u)) goto __resume_41885092;
                if (Recomp.TakePendingResume(41885132u)) goto __resume_41885132;
                if (Recomp.TakePendingResume(41885144u)) goto __resume_41885144;
                if (Recomp.TakePendingResume(41885156u)) goto __resume_41885156;
                if (Recomp.TakePendingResume(41885172u)) goto __resume_41885172;
                if (Recomp.TakePendingResume(41885184u)) goto __resume_41885184;
                if (Recomp.TakePendingResume(41885196u)) goto __resume_41885196;
                if (Recomp.TakePendingResume(41885208u)) goto __resume_41885208;
                if (Recomp.TakePendingResume(41885240u)) goto __resume_41885240;
                if (Recomp.TakePendingResume(41885260u)) goto __resume_41885260;
                if (Recomp.TakePendingResume(41885272u)) goto __resume_41885272;
                if (Recomp.TakePendingResume(41885284u)) goto __resume_41885284;
                if (Recomp.TakePendingResume(41885296u)) goto __resume_41885296;
                if (Recomp.TakePendingResume(41885308u)) goto __resume_41885308;
                if (Recomp.TakePendingResume(41885336u)) goto __resume_41885336;
                // Unlike the others, these two addresses resume at the start of a block rather
                // than at the point just after a call.
                if (Recomp.TakePendingResume(41885356u)) goto __block_41885352;
                if (Recomp.TakePendingResume(41885372u)) goto __resume_41885372;
                if (Recomp.TakePendingResume(41885380u)) goto __block_41885384;
                if (Recomp.TakePendingResume(41885388u)) goto __resume_41885388;
                if (Recomp.TakePendingResume(41885408u)) goto __resume_41885408;
                if (Recomp.TakePendingResume(41885428u)) goto __resume_41885428;
            }
            Scheduler.Cycles += 8L;
            // @027f1d70
            Recomp.NoteBlock(ctx, 41885040u);
            // Events are checked only at entry. Each later block merely accumulates cycles until
            // the next entry check.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41885040u);
            }
            ctx.R0 = ctx.R9;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885048u;
            Recomp.PushActiveCall(41885048u);
            Funcs.FUN_027F2B0C(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and resuming here is not accepted, the method returns at
            // once and leaves the rest of the sequence unfilled. This same guard follows every
            // call below.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885048u)) return;
        __resume_41885048:
            Scheduler.Cycles += 16L;
            // FUN_027F2B0C's result in R0 moves the write position. From here R9 is the base for
            // slots 0 through 17.
            ctx.R9 = ctx.R9 + ctx.R0;
            ctx.R0 = ctx.R9;
            ctx.R1 = 3u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885064u;
            Recomp.PushActiveCall(41885064u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885064u)) return;
        __resume_41885064:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 1u;
            ctx.R1 = 1u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885076u;
            Recomp.PushActiveCall(41885076u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885076u)) return;
        __resume_41885076:
            Scheduler.Cycles += 18L;
            // Only the low byte of the halfword at R6+122 is passed for slot 2. The same 0xFF mask
            // is applied to every field value below.
            ctx.R1 = Loads.Halfword(ctx.R6 + 122u);
            ctx.R0 = ctx.R9 + 2u;
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885092u;
            Recomp.PushActiveCall(41885092u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885092u)) return;
        __resume_41885092:
            Scheduler.Cycles += 72L;
            ctx.R0 = ctx.R9 + 3u;
            // Gives the offset of slot 3 from R10, and only its low 16 bits are stored. For
            // example, with R9 at 0x1000 and R10 at 0x0FE0, the halfword at R6+148 becomes 0x23.
            ctx.R1 = ctx.R0 - ctx.R10;
            Memory.Write16(ctx.R6 + 148u, (ushort)ctx.R1);
            // The stored halfword is read back, so the value plus 2 is computed from the truncated
            // 16-bit offset. In the example, 0x25 is written to the address held in the literal
            // word.
            ctx.R2 = Loads.Halfword(ctx.R6 + 148u);
            ctx.R1 = Loads.Word(41885640u);
            ctx.R2 = ctx.R2 + 2u;
            // R4 keeps the value 5 so that slot 4 can reuse it after the call. R0 still holds
            // R9+3, so slot 3 also receives 5.
            ctx.R4 = 5u;
            Memory.Write16(ctx.R1, (ushort)ctx.R2);
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885132u;
            Recomp.PushActiveCall(41885132u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885132u)) return;
        __resume_41885132:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R9 + 4u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885144u;
            Recomp.PushActiveCall(41885144u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885144u)) return;
        __resume_41885144:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 5u;
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885156u;
            Recomp.PushActiveCall(41885156u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885156u)) return;
        __resume_41885156:
            Scheduler.Cycles += 18L;
            ctx.R1 = Loads.Halfword(ctx.R6 + 116u);
            ctx.R0 = ctx.R9 + 6u;
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885172u;
            Recomp.PushActiveCall(41885172u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885172u)) return;
        __resume_41885172:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 7u;
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885184u;
            Recomp.PushActiveCall(41885184u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885184u)) return;
        __resume_41885184:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 8u;
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885196u;
            Recomp.PushActiveCall(41885196u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885196u)) return;
        __resume_41885196:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 9u;
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885208u;
            Recomp.PushActiveCall(41885208u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885208u)) return;
        __resume_41885208:
            Scheduler.Cycles += 62L;
            ctx.R0 = ctx.R9 + 10u;
            // Gives the offset of slot 10 from R10. Its lowest bit goes into R6+162, and
            // FUN_027F1F20 tests that halfword after the loop. In the running example, 0x100A
            // minus 0x0FE0 is 0x2A, so R6+162 becomes 0.
            ctx.R1 = ctx.R0 - ctx.R10;
            Memory.Write16(ctx.R6 + 150u, (ushort)ctx.R1);
            ctx.R2 = Loads.Halfword(ctx.R6 + 150u);
            ctx.R1 = 221u;
            ctx.R2 = ctx.R2 & 1u;
            Memory.Write16(ctx.R6 + 162u, (ushort)ctx.R2);
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885240u;
            Recomp.PushActiveCall(41885240u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885240u)) return;
        __resume_41885240:
            Scheduler.Cycles += 22L;
            ctx.R1 = Loads.Halfword(ctx.R6 + 160u);
            ctx.R0 = ctx.R9 + 11u;
            // The count halfword at R6+160 plus 8 is wrapped to one byte. A count of 250 therefore
            // gives 2.
            ctx.R1 = ctx.R1 + 8u;
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885260u;
            Recomp.PushActiveCall(41885260u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885260u)) return;
        __resume_41885260:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 12u;
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885272u;
            Recomp.PushActiveCall(41885272u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885272u)) return;
        __resume_41885272:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 13u;
            ctx.R1 = 9u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885284u;
            Recomp.PushActiveCall(41885284u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885284u)) return;
        __resume_41885284:
            Scheduler.Cycles += 12L;
            ctx.R0 = ctx.R9 + 14u;
            ctx.R1 = 191u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885296u;
            Recomp.PushActiveCall(41885296u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885296u)) return;
        __resume_41885296:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R11;
            ctx.R0 = ctx.R9 + 15u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885308u;
            Recomp.PushActiveCall(41885308u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885308u)) return;
        __resume_41885308:
            Scheduler.Cycles += 14L;
            // Slots 16 and 17 depend on whether the halfword at R6+14 equals 1. That branch is
            // taken only when the Z flag set by this compare is clear.
            ctx.R0 = Loads.Halfword(ctx.R6 + 14u);
            uint _cmpV10 = ctx.R0;
            uint _cmpD10 = 1u;
            uint _cmpR10 = _cmpV10 - _cmpD10;
            ctx.N = (int)_cmpR10 < 0; ctx.Z = _cmpR10 == 0; ctx.C = _cmpV10 >= _cmpD10; ctx.V = (int)((_cmpV10 ^ _cmpD10) & (_cmpV10 ^ _cmpR10)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += 22L;
                goto __block_41885352;
            }
            Scheduler.Cycles += 18L;
            // Only when R6+14 equals 1: slot 16 gets the low byte of the halfword at R5+32.
            ctx.R1 = Loads.Halfword(ctx.R5 + 32u);
            ctx.R0 = ctx.R9 + 16u;
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885336u;
            Recomp.PushActiveCall(41885336u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885336u)) return;
        __resume_41885336:
            Scheduler.Cycles += 22L;
            ctx.R1 = Loads.Halfword(ctx.R5 + 32u);
            ctx.R0 = ctx.R9 + 17u;
            // The halfword is zero-extended, so the arithmetic shift behaves like a logical one
            // and leaves the high byte. R0 and R1 for slot 17 are prepared here, and the call is
            // made at the shared block below.
            ctx.R1 = (uint)((int)ctx.R1 >> 8);
            ctx.R1 = ctx.R1 & 0xFFu;
            Scheduler.Cycles += 22L;
            goto __block_41885384;
        __block_41885352:
            Scheduler.Cycles += 16L;
            // For any other value at R6+14, both slots 16 and 17 receive 255. R4 holds the 255
            // across the first call so slot 17 can reuse it.
            ctx.R4 = 255u;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R9 + 16u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885372u;
            Recomp.PushActiveCall(41885372u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885372u)) return;
        __resume_41885372:
            Scheduler.Cycles += 8L;
            ctx.R0 = ctx.R9 + 17u;
            ctx.R1 = ctx.R4;
        __block_41885384:
            Scheduler.Cycles += 8L;
            // R9 moves past the 18 fixed slots before the call. R0 was already set to the old
            // R9+17, so slot 17 is still written at its place.
            ctx.R9 = ctx.R9 + 18u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885388u;
            Recomp.PushActiveCall(41885388u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885388u)) return;
        __resume_41885388:
            Scheduler.Cycles += 24L;
            ctx.R1 = Loads.Word(41885644u);
            ctx.R0 = ctx.R9;
            // R4 keeps the whole halfword so that its high byte can be taken after the next call,
            // which replaces R0 and R1. The low byte is placed first and the high byte second.
            ctx.R4 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R4 & 0xFFu;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885408u;
            Recomp.PushActiveCall(41885408u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885408u)) return;
        __resume_41885408:
            Scheduler.Cycles += 20L;
            ctx.R1 = ctx.R4 >> 8;
            ctx.R0 = ctx.R9 + 1u;
            ctx.R1 = ctx.R1 & 0xFFu;
            // R9 now points just past the two bytes, where the loop in FUN_027F1F20 starts placing
            // values.
            ctx.R9 = ctx.R9 + 2u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885428u;
            Recomp.PushActiveCall(41885428u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885428u)) return;
        __resume_41885428:
            Scheduler.Cycles += 14L;
            // Sets up the loop state: R4 is the source address taken from the word at R6+156, and
            // R5 is the element counter starting at zero.
            ctx.R4 = Loads.Word(ctx.R6 + 156u);
            ctx.R5 = 0u;
            Scheduler.Cycles += 22L;
            uint _lr41885436 = ctx.R14;
            Funcs.FUN_027F1F20(ctx);
            // TailJump is given both R14 as left by the loop and the entry return address saved at
            // the start.
            Recomp.TailJump(ctx, _lr41885436, _lrOrig2027F1D70);
        }

        /// <summary>
        /// Body of one loop pass. It passes the value that FUN_027EB898 returns for source address
        /// R4 to FUN_027EB86C with destination R9, then advances source, destination and counter
        /// together. Control goes back to FUN_027F1F20 through a nested call rather than a loop, so
        /// each element adds one call level.
        /// </summary>
        public static void static_2_027F1F00(RecompContext ctx)
        {
            // === static_2_027f1f00 @ 0x027f1f00 ===
            Recomp.NoteEntry(41885440u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41885448u)) goto __resume_41885448;
                if (Recomp.TakePendingResume(41885460u)) goto __resume_41885460;
            }
            Scheduler.Cycles += 8L;
            // @027f1f00
            Recomp.NoteBlock(ctx, 41885440u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41885440u);
            }
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885448u;
            Recomp.PushActiveCall(41885448u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885448u)) return;
        __resume_41885448:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R9;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885460u;
            Recomp.PushActiveCall(41885460u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885460u)) return;
        __resume_41885460:
            Scheduler.Cycles += 12L;
            ctx.R9 = ctx.R9 + 1u;
            ctx.R4 = ctx.R4 + 1u;
            ctx.R5 = ctx.R5 + 1u;
            // R1 is not carried across. FUN_027F1F20 reloads the count from R6+160 on every pass,
            // so the limit is re-read each time.
            Funcs.FUN_027F1F20(ctx);
        }

        /// <summary>
        /// Loop test and after-loop dispatch. For example, with the halfword at R6+160 equal to 3
        /// and R5 starting at 0, static_2_027F1F00 runs for R5 = 0, 1 and 2, and at R5 = 3 control
        /// falls through to the checks below.
        /// </summary>
        public static void FUN_027F1F20(RecompContext ctx)
        {
            // === FUN_027f1f20 @ 0x027f1f20 — 52 bytes ===
            Recomp.NoteEntry(41885472u);
            uint _lrOrig2027F1F20 = ctx.R14 & ~1u;
            Scheduler.Cycles += 14L;
            // @027f1f20
            Recomp.NoteBlock(ctx, 41885472u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41885472u);
            }
            ctx.R1 = Loads.Halfword(ctx.R6 + 160u);
            uint _cmpV1 = ctx.R5;
            uint _cmpD1 = ctx.R1;
            uint _cmpR1 = _cmpV1 - _cmpD1;
            ctx.N = (int)_cmpR1 < 0; ctx.Z = _cmpR1 == 0; ctx.C = _cmpV1 >= _cmpD1; ctx.V = (int)((_cmpV1 ^ _cmpD1) & (_cmpV1 ^ _cmpR1)) < 0;
            // After this compare, C is set when R5 is at least R1 as unsigned values. A clear C
            // therefore means elements remain to be copied.
            if (!ctx.C)
            {
                Scheduler.Cycles += 22L;
                uint _lr41885508 = ctx.R14;
                Funcs.static_2_027F1F00(ctx);
                Recomp.TailJump(ctx, _lr41885508, _lrOrig2027F1F20);
                return;
            }
            Scheduler.Cycles += 14L;
            // Reads the lowest bit of slot 10's offset from R10, stored by FUN_027F1D70. When it
            // is zero, control goes directly to static_2_027F1F7C.
            ctx.R0 = Loads.Halfword(ctx.R6 + 162u);
            uint _cmpV2 = ctx.R0;
            uint _cmpD2 = 0u;
            uint _cmpR2 = _cmpV2 - _cmpD2;
            ctx.N = (int)_cmpR2 < 0; ctx.Z = _cmpR2 == 0; ctx.C = _cmpV2 >= _cmpD2; ctx.V = (int)((_cmpV2 ^ _cmpD2) & (_cmpV2 ^ _cmpR2)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += 22L;
                uint _lr41885516 = ctx.R14;
                Funcs.static_2_027F1F7C(ctx);
                Recomp.TailJump(ctx, _lr41885516, _lrOrig2027F1F20);
                return;
            }
            Scheduler.Cycles += 26L;
            // R1 still holds the count read at the loop test.
            ctx.R0 = Loads.Word(ctx.R6 + 156u);
            uint _cmpV3 = ctx.R1;
            uint _cmpD3 = 0u;
            uint _cmpR3 = _cmpV3 - _cmpD3;
            // A compare with 0 always sets C, so the condition below reduces to a count of zero.
            ctx.N = (int)_cmpR3 < 0; ctx.Z = _cmpR3 == 0; ctx.C = _cmpV3 >= _cmpD3; ctx.V = (int)((_cmpV3 ^ _cmpD3) & (_cmpV3 ^ _cmpR3)) < 0;
            ctx.R0 = ctx.R0 + ctx.R1;
            // R5 becomes the address of the last source element, base plus count minus 1, and R4
            // restarts at zero. With base 0x2000 and count 3, R5 is 0x2002.
            ctx.R5 = ctx.R0 - 1u;
            ctx.R4 = 0u;
            if (!ctx.C || ctx.Z)
            {
                Scheduler.Cycles += 22L;
                uint _lr41885520 = ctx.R14;
                Funcs.static_2_027F1F7C(ctx);
                Recomp.TailJump(ctx, _lr41885520, _lrOrig2027F1F20);
                return;
            }
            Scheduler.Cycles += 4L;
            Scheduler.Cycles += 22L;
            uint _lr41885524 = ctx.R14;
            // Reached only when R6+162 is nonzero and the count is nonzero.
            Funcs.FUN_027F1F70(ctx);
            Recomp.TailJump(ctx, _lr41885524, _lrOrig2027F1F20);
        }

        /// <summary>
        /// One backward pass. The value FUN_027EB898 returns for address R5 is passed to
        /// FUN_027EB86C for address R5+1. Then R4 counts up and R5 steps down by one, so starting
        /// from the last element each value is handed over one position higher.
        /// </summary>
        public static void static_2_027F1F54(RecompContext ctx)
        {
            // === static_2_027f1f54 @ 0x027f1f54 ===
            Recomp.NoteEntry(41885524u);
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(41885532u)) goto __resume_41885532;
                if (Recomp.TakePendingResume(41885544u)) goto __resume_41885544;
            }
            Scheduler.Cycles += 8L;
            // @027f1f54
            Recomp.NoteBlock(ctx, 41885524u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 41885524u);
            }
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885532u;
            Recomp.PushActiveCall(41885532u);
            Funcs.FUN_027EB898(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885532u)) return;
        __resume_41885532:
            Scheduler.Cycles += 12L;
            ctx.R1 = ctx.R0;
            ctx.R0 = ctx.R5 + 1u;
            Scheduler.Cycles += 22L;
            ctx.R14 = 41885544u;
            Recomp.PushActiveCall(41885544u);
            Funcs.FUN_027EB86C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(41885544u)) return;
        __resume_41885544:
            Scheduler.Cycles += 8L;
            ctx.R4 = ctx.R4 + 1u;
            ctx.R5 = ctx.R5 - 1u;
            // Unlike static_2_027F1F00, this pass continues through FUN_027F1F70 rather than
            // FUN_027F1F20, with the updated R4 and R5.
            Funcs.FUN_027F1F70(ctx);
        }

    }
}
