/*
 * Each method reproduces the ARM9 routine at the address in its name, working on the registers
 * held in a RecompContext, on Memory and on the global Scheduler cycle count. Most of the routines
 * read a halfword or word at a fixed address, change some of its bits and write it back. Three
 * words are used this way: 0x04000004, 0x04000000 and 0x04001000. Two halfwords act as state
 * shared between methods. FUN_02001780 clears the one at 0x020F9E60, FUN_020017B4 sets it to 1,
 * FUN_02001774 reads it, and FUN_020017F0 tests it and may clear it. The one at 0x021139C0 holds
 * bits 16-17 of the word at 0x04000000. FUN_02001780 saves them there, FUN_020017B4 restores them,
 * and FUN_020017F0 overwrites them with its R0.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using ARM9_ = LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02001728 (FUN_02001728)
        public static void FUN_02001728(RecompContext ctx)
        {
            ARM9_.Recomp.NoteEntry(0x02001728u);
            unchecked
            {
            // __return is the caller's return address with bit 0, the Thumb flag, cleared. The
            // exit path compares the real branch target with it to choose between a plain return
            // and an indirect jump.
            uint __return = ctx.R14 & ~1u;

            // The fetch cost of this routine's instructions is charged up front, plus one extra
            // cycle. Load and branch costs are added later, next to the steps that cause them.
            Scheduler.Cycles += 1L
                + ARM9_.CPUTiming.FetchCycles(0x02001720u, 12, true)
                + ARM9_.CPUTiming.FetchCycles(0x02001740u, 4, true);
            block_02001728: // 0x02001728
            ARM9_.Recomp.NoteBlock(ctx, 0x02001728u);
            // Pending scheduler events are handled at the block start, before any register or
            // memory change. An event handler therefore sees the state as it was on entry.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                ARM9_.Recomp.HandleEvents(ctx, 0x02001728u);
            uint r13 = ctx.R13;
            uint r13Minus8 = r13 - 8u;
            // This pushes R3 and R4, lower address first. Both are restored from the same slots
            // before the routine exits.
            Memory.Write32(r13Minus8, /* operand is in r3 */ ctx.R3);
            Memory.Write32(r13Minus8 + 4u, /* operand is in r4 */ ctx.R4);
            // The two stores are charged as one sequential access, so the saving reported by
            // SequentialSaving is taken off the cycle count.
            Scheduler.Cycles -= ARM9_.CPUTiming.SequentialSaving(r13Minus8, 2, true);
            ctx.R13 = r13 - 8u;
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x02001748u);
            ctx.R4 = 0x04000004u;
            ctx.R1 = 1u;
            ctx.R3 = ARM9_.Loads.Halfword(ctx.R4);
            ctx.R1 <<= 8;
            // R1 keeps only bit 8 of the argument in R0.
            ctx.R1 &= ctx.R0;
            ctx.R2 = 63u;
            ctx.R0 <<= 24;
            // R2 keeps bits 0-5 of the current halfword at 0x04000004. Every other bit of that
            // halfword is rebuilt from R0.
            ctx.R2 &= ctx.R3;
            // A left shift by 24 then a logical right shift by 16 moves the low byte of R0 into
            // bits 8-15 and drops everything else.
            ctx.R0 >>= 16;
            // R1 holds only bit 8 at this point, so the arithmetic shift gives 0x80 or 0. The
            // carry taken from bit 0 is therefore always clear.
            var __sa_8w = (uint)((int)ctx.R1 >> 1);
            ctx.C = (ctx.R1 & 1u) != 0;
            ctx.R1 = __sa_8w;
            ctx.R0 |= ctx.R2;
            // For example, with R0 = 0x1A5 and an old halfword of 0x0123, the parts are 0xA500,
            // 0x80 and 0x23. The value written is 0xA5A3.
            var __r_8z = ctx.R0 | ctx.R1;
            ctx.N = (int)(__r_8z) < 0; ctx.Z = __r_8z == 0;
            ctx.R0 = __r_8z;
            Memory.Write16(ctx.R4, /* operand is in r0 */ (ushort)ctx.R0);
            uint __r13_91 = ctx.R13;
            uint __r13_91_addr = (__r13_91);
            // This pops R3 and R4 from the slots written on entry and releases the 8 stack bytes.
            ctx.R3 = Memory.Read32(__r13_91_addr);
            ctx.R4 = Memory.Read32(__r13_91_addr + 4u);
            Scheduler.Cycles -= ARM9_.CPUTiming.SequentialSaving(__r13_91_addr, 2, false);
            ctx.R13 = __r13_91 + 8u;
            uint __r14_91 = ctx.R14;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r14_91, (__r14_91 & 1u) != 0);
            // The branch target differs from the expected return only if R14 changed. R14 is not
            // written in this routine, so this path is normally skipped.
            if ((__r14_91 & ~1u) != __return)
            {
                // A target between 0x0200172A and 0x0200174B lands inside this routine, where
                // there is no block to resume at. Such a jump is reported as an error.
                if ((__r14_91 & ~1u) - 0x0200172Au < 0x22u)
                    throw ARM9_.Recomp.JumpError("FUN_02001728", 0x02001746u, __r14_91);
                uint __ret = ctx.R14;
                // Any other target is run through IndirectJump. TailJump is then given the R14
                // value and the expected return address.
                ARM9_.Recomp.IndirectJump(ctx, __r14_91);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            return;
            }
        }

        // 0x0200174c (FUN_0200174C)
        public static void FUN_0200174C(RecompContext ctx)
        {
            ARM9_.Recomp.NoteEntry(0x0200174Cu);
            unchecked
            {
            // The routine sets or clears bit 3 of the halfword at 0x04000004. It returns the old
            // bit 3, as 0 or 8, in R0.
            uint __return = ctx.R14 & ~1u;

            // On a resume, a matching TakePendingResume address enters straight at that block. The
            // entry cycle charge and the event check are skipped.
            if (ARM9_.Recomp.HasPendingResume)
            {
                if (ARM9_.Recomp.TakePendingResume(0x0200175Eu))
                    goto block_0200175E;
                if (ARM9_.Recomp.TakePendingResume(0x02001764u))
                    goto block_02001764;
            }
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001740u, 6, true);
            block_0200174C: // 0x0200174C
            ARM9_.Recomp.NoteBlock(ctx, 0x0200174Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                ARM9_.Recomp.HandleEvents(ctx, 0x0200174Cu);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x0200176Cu);
            ctx.R1 = 0x04000004u;
            ctx.R3 = 8u;
            var __ld_8 = ARM9_.Loads.Halfword(ctx.R1);
            ctx.R2 = __ld_8;
            // R2 keeps the old bit 3 before the write. It becomes the return value.
            ctx.R2 &= ctx.R3;
            // When R0 is zero, bit 3 is cleared. When R0 is any other value, bit 3 is set.
            ctx.Z = ctx.R0 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(0x0200175Eu, true);
                goto block_0200175E;
            }
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001740u, 3, true);
            ctx.R0 = ARM9_.Loads.Halfword(ctx.R1);
            // The halfword is read again for the write instead of reusing R2, which holds only bit
            // 3.
            ctx.R0 |= ctx.R3;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(0x02001764u, true);
            // The goto skips the clearing block, so only one of the two values reaches the write.
            goto block_02001764;
            block_0200175E: // 0x0200175E
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001740u, 1, true)
                + ARM9_.CPUTiming.FetchCycles(0x02001760u, 2, true);
            ctx.R3 = ARM9_.Loads.Halfword(ctx.R1);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x02001770u);
            // 65527 is 0xFFF7, which clears bit 3 and keeps bits 0-2 and 4-15. For example, 0x0028
            // becomes 0x0020.
            ctx.R0 = 65527u;
            ctx.R0 &= ctx.R3;
            block_02001764: // 0x02001764
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001760u, 3, true);
            Memory.Write16(ctx.R1, /* operand is in r0 */ (ushort)ctx.R0);
            {
                // This is an ADDS of R2 with zero. It copies the old bit into R0 and sets N and Z
                // from it. C and V come out clear.
                var __av_93__1 = ctx.R2;
                var __bv_93__2 = 0u;
                var __rv_93__0 = __av_93__1 + __bv_93__2;
                ctx.N = (int)(__rv_93__0) < 0; ctx.Z = __rv_93__0 == 0;
                ctx.C = __rv_93__0 < __av_93__1;
                ctx.V = (int)((__av_93__1 ^ __rv_93__0) & (__bv_93__2 ^ __rv_93__0)) < 0;
                ctx.R0 = /* adds */ __rv_93__0;
            }
            uint __r14_94 = ctx.R14;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r14_94, (__r14_94 & 1u) != 0);
            if ((__r14_94 & ~1u) != __return)
            {
                // A return address equal to either block label re-enters this routine at that
                // block and does not leave.
                if ((__r14_94 & ~1u) == 0x0200175Eu)
                    goto block_0200175E;
                if ((__r14_94 & ~1u) == 0x02001764u)
                    goto block_02001764;
                // Other targets from 0x0200174E to 0x02001773 are inside this routine but have no
                // block, so they raise JumpError.
                if ((__r14_94 & ~1u) - 0x0200174Eu < 0x26u)
                    throw ARM9_.Recomp.JumpError("FUN_0200174C", 0x02001768u, __r14_94);
                uint __ret = ctx.R14;
                ARM9_.Recomp.IndirectJump(ctx, __r14_94);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            return;
            }
        }

        // 0x02001774 (FUN_02001774)
        public static void FUN_02001774(RecompContext ctx)
        {
            ARM9_.Recomp.NoteEntry(0x02001774u);
            unchecked
            {
            // FUN_02001774 only returns the shared halfword at 0x020F9E60 in R0. Other methods set
            // it to 0 or 1.
            uint __return = ctx.R14 & ~1u;

            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001760u, 3, true);
            block_02001774: // 0x02001774
            ARM9_.Recomp.NoteBlock(ctx, 0x02001774u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                ARM9_.Recomp.HandleEvents(ctx, 0x02001774u);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x0200177Cu);
            ctx.R0 = 0x020F9E60u;
            var __ldr_95 = ARM9_.Loads.Halfword(ctx.R0);
            ctx.R0 = __ldr_95;
            uint __r14_96 = ctx.R14;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r14_96, (__r14_96 & 1u) != 0);
            if ((__r14_96 & ~1u) != __return)
            {
                // The range check covers 0x02001776 to 0x0200177F.
                if ((__r14_96 & ~1u) - 0x02001776u < 0x0Au)
                    throw ARM9_.Recomp.JumpError("FUN_02001774", 0x02001778u, __r14_96);
                uint __ret = ctx.R14;
                ARM9_.Recomp.IndirectJump(ctx, __r14_96);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            return;
            }
        }

        // 0x02001780 (FUN_02001780)
        public static void FUN_02001780(RecompContext ctx)
        {
            ARM9_.Recomp.NoteEntry(0x02001780u);
            unchecked
            {
            uint __return = ctx.R14 & ~1u;

            // FUN_02001780 saves bits 16-17 of the word at 0x04000000 into 0x021139C0, clears them
            // in that word and clears the flag at 0x020F9E60. It then continues at 0x02001765.
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001780u, 16, true)
                + ARM9_.CPUTiming.FetchCycles(0x020017A0u, 1, true);
            block_02001780: // 0x02001780
            ARM9_.Recomp.NoteBlock(ctx, 0x02001780u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                ARM9_.Recomp.HandleEvents(ctx, 0x02001780u);
            ctx.R1 = 1u;
            // 1 << 26 is 0x04000000, the word this routine reads and writes back.
            ctx.R1 <<= 26;
            ctx.R0 = ARM9_.Loads.Word(ctx.R1);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x020017A4u);
            ctx.R2 = 0x020F9E60u;
            ctx.R3 = 0u;
            // The flag at 0x020F9E60 is cleared before the word is changed.
            Memory.Write16(ctx.R2, /* operand is in r3 */ (ushort)ctx.R3);
            ctx.R2 = 3u;
            ctx.R2 <<= 16;
            ctx.R2 &= ctx.R0;
            // 3 << 16 masks bits 16-17, and the right shift by 16 brings them down to 0-3. The
            // carry from bit 15 is always clear, because the mask leaves only bits 16-17.
            uint __t_97 = ctx.R2 >> 16;
            ctx.C = (ctx.R2 & 0x00008000u) != 0;
            ctx.R3 = __t_97;
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x020017A8u);
            ctx.R2 = 0x021139C0u;
            Memory.Write16(ctx.R2, /* operand is in r3 */ (ushort)ctx.R3);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x020017ACu);
            // 0xFFFCFFFF clears exactly bits 16-17. For example, 0x00030100 is written back as
            // 0x00000100, and 3 is saved at 0x021139C0.
            ctx.R2 = 0xFFFCFFFFu;
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x020017B0u);
            // R3 holds the exit target 0x02001765. Bit 0 is set, so the target is entered as Thumb
            // code at 0x02001764.
            ctx.R3 = 0x02009165u;
            {
                var __r_98__0 = ctx.R0 & ctx.R2;
                ctx.N = (int)(__r_98__0) < 0; ctx.Z = __r_98__0 == 0;
                ctx.R0 = /* ands */ __r_98__0;
            }
            Memory.Write32(ctx.R1, ctx.R0);
            uint __r3_99 = ctx.R3;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r3_99, (__r3_99 & 1u) != 0);
            // This exit leaves through R3, not R14. R14 is untouched, so the target runs through
            // IndirectJump while keeping the caller's return address in R14.
            if ((__r3_99 & ~1u) != __return)
            {
                if ((__r3_99 & ~1u) - 0x02001782u < 0x32u)
                    throw ARM9_.Recomp.JumpError("FUN_02001780", 0x020017A0u, __r3_99);
                uint __ret = ctx.R14;
                ARM9_.Recomp.IndirectJump(ctx, __r3_99);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            return;
            }
        }

        // 0x020017b4 (FUN_020017B4)
        public static void FUN_020017B4(RecompContext ctx)
        {
            ARM9_.Recomp.NoteEntry(0x020017B4u);
            unchecked
            {
            // FUN_020017B4 sets the flag at 0x020F9E60 to 1, then restores bits 16-17 of the word
            // at 0x04000000 from the halfword at 0x021139C0.
            uint __return = ctx.R14 & ~1u;

            if (ARM9_.Recomp.HasPendingResume && ARM9_.Recomp.TakePendingResume(0x020017D4u))
                goto block_020017D4;
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x020017A0u, 6, true)
                + ARM9_.CPUTiming.FetchCycles(0x020017C0u, 1, true);
            block_020017B4: // 0x020017B4
            ARM9_.Recomp.NoteBlock(ctx, 0x020017B4u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                ARM9_.Recomp.HandleEvents(ctx, 0x020017B4u);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x020017E4u);
            ctx.R0 = 0x020F9E60u;
            ctx.R1 = 1u;
            Memory.Write16(ctx.R0, /* operand is in r1 */ (ushort)ctx.R1);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x020017E8u);
            ctx.R0 = 0x021139C0u;
            // The compare with zero decides the path. A saved value of 0 takes block_020017D4. Any
            // other value is put back into bits 16-17.
            ctx.R3 = ARM9_.Loads.Halfword(ctx.R0);
            {
                var __av_9a__1 = ctx.R3;
                var __bv_9a__2 = 0u;
                var __rv_9a__0 = __av_9a__1 - __bv_9a__2;
                ctx.Z = __rv_9a__0 == 0; ctx.V = (int)((__av_9a__1 ^ __bv_9a__2) & (__av_9a__1 ^ __rv_9a__0)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(0x020017D4u, true);
                goto block_020017D4;
            }
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x020017C0u, 9, true);
            ctx.R2 = 1u;
            ctx.R2 <<= 26;
            ctx.R1 = ARM9_.Loads.Word(ctx.R2);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x020017ECu);
            ctx.R0 = 0xFFFCFFFFu;
            // Bits 16-17 are cleared before the saved value is ORed in. This way, old bits that
            // are set do not mix with the restored ones.
            ctx.R1 &= ctx.R0;
            // The saved halfword is shifted into bits 16-31. For example, a saved 2 turns
            // 0x00010100 into 0x00020100.
            var __t_9b = ctx.R3 << 16;
            ctx.C = (ctx.R3 & 0x00010000u) != 0;
            ctx.R0 = __t_9b;
            var __r_9d = ctx.R0 | ctx.R1;
            ctx.N = (int)(__r_9d) < 0; ctx.Z = __r_9d == 0;
            ctx.R0 = __r_9d;
            Memory.Write32(ctx.R2, ctx.R0);
            uint __r14_9e = ctx.R14;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r14_9e, (__r14_9e & 1u) != 0);
            if ((__r14_9e & ~1u) != __return)
            {
                if ((__r14_9e & ~1u) == 0x020017D4u)
                    goto block_020017D4;
                if ((__r14_9e & ~1u) - 0x020017B6u < 0x3Au)
                    throw ARM9_.Recomp.JumpError("FUN_020017B4", 0x020017D2u, __r14_9e);
                uint __ret = ctx.R14;
                ARM9_.Recomp.IndirectJump(ctx, __r14_9e);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            // The block below is reached only by the earlier goto, by a resume, or by a return
            // address equal to its label. It is never reached by running on from the return above.
            return;
            block_020017D4: // 0x020017D4
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x020017C0u, 6, true)
                + ARM9_.CPUTiming.FetchCycles(0x020017E0u, 1, true);
            ctx.R2 = 1u;
            ctx.R2 <<= 26;
            ctx.R1 = ARM9_.Loads.Word(ctx.R2);
            // 0x04000000 >> 10 is 0x00010000. This path therefore sets bit 16 and leaves bit 17
            // and the other bits as they were.
            var __t_9f = ctx.R2 >> 10;
            ctx.C = (ctx.R2 & 0x00000200u) != 0;
            ctx.R0 = __t_9f;
            var __r_9g = ctx.R0 | ctx.R1;
            ctx.N = (int)(__r_9g) < 0; ctx.Z = __r_9g == 0;
            ctx.R0 = __r_9g;
            Memory.Write32(ctx.R2, ctx.R0);
            uint __r14_a0 = ctx.R14;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r14_a0, (__r14_a0 & 1u) != 0);
            if ((__r14_a0 & ~1u) != __return)
            {
                if ((__r14_a0 & ~1u) == 0x020017D4u)
                    goto block_020017D4;
                // The range check covers 0x020017B6 to 0x020017EF. The address passed to JumpError
                // differs from the one at the first exit.
                if ((__r14_a0 & ~1u) - 0x020017B6u < 0x3Au)
                    throw ARM9_.Recomp.JumpError("FUN_020017B4", 0x020017E0u, __r14_a0);
                uint __ret = ctx.R14;
                ARM9_.Recomp.IndirectJump(ctx, __r14_a0);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            return;
            }
        }

        // 0x020017f0 (FUN_020017F0)
        public static void FUN_020017F0(RecompContext ctx)
        {
            ARM9_.Recomp.NoteEntry(0x020017F0u);
            unchecked
            {
            // FUN_020017F0 rebuilds the word at 0x04000000 from R0, R1 and R2 and stores R0 at
            // 0x021139C0. It may clear the flag at 0x020F9E60.
            uint __return = ctx.R14 & ~1u;

            if (ARM9_.Recomp.HasPendingResume)
            {
                if (ARM9_.Recomp.TakePendingResume(0x02001806u))
                    goto block_02001806;
                if (ARM9_.Recomp.TakePendingResume(0x0200182Au))
                    goto block_0200182A;
            }
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x020017E0u, 8, true)
                + ARM9_.CPUTiming.FetchCycles(0x02001800u, 2, true);
            block_020017F0: // 0x020017F0
            ARM9_.Recomp.NoteBlock(ctx, 0x020017F0u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                ARM9_.Recomp.HandleEvents(ctx, 0x020017F0u);
            uint r13 = ctx.R13;
            uint r13Minus8 = r13 - 8u;
            Memory.Write32(r13Minus8, /* operand is in r3 */ ctx.R3);
            Memory.Write32(r13Minus8 + 4u, /* operand is in r4 */ ctx.R4);
            Scheduler.Cycles -= ARM9_.CPUTiming.SequentialSaving(r13Minus8, 2, true);
            ctx.R13 = r13 - 8u;
            ctx.R3 = 1u;
            ctx.R3 <<= 26;
            // The current word is read before anything is written. Its bits outside the replaced
            // fields are kept.
            ctx.R3 = ARM9_.Loads.Word(ctx.R3);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x02001830u);
            ctx.R4 = 0x021139C0u;
            // R0 is saved at 0x021139C0 before the flag test. The value stored is the one passed
            // in, even if the test below zeroes R0.
            Memory.Write16(ctx.R4, /* operand is in r0 */ (ushort)ctx.R0);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x02001834u);
            ctx.R4 = 0x020F9E60u;
            ctx.R4 = ARM9_.Loads.Halfword(ctx.R4);
            // When the flag at 0x020F9E60 is zero, R0 is forced to 0, so nothing is placed in bits
            // 16-19 of the word.
            ctx.Z = ctx.R4 == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(0x02001806u, true);
                goto block_02001806;
            }
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001800u, 1, true);
            ctx.R0 = 0u;
            block_02001806: // 0x02001806
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001800u, 13, true)
                + ARM9_.CPUTiming.FetchCycles(0x02001820u, 2, true);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x02001838u);
            // 0xFFF0FFF0 clears bits 0-3 and 16-19 of the old word. R0 << 16, R1 and R2 << 3 are
            // then ORed in, without any masking.
            ctx.R4 = 0xFFF0FFF0u;
            ctx.R0 <<= 16;
            ctx.R3 &= ctx.R4;
            ctx.R0 |= ctx.R3;
            ctx.R2 <<= 3;
            ctx.R0 |= ctx.R1;
            ctx.R1 = ctx.R2;
            ctx.R1 |= ctx.R0;
            ctx.R0 = 1u;
            ctx.R0 <<= 26;
            // For example, take an old word of 0x00020105, R0 = 1, R1 = 2, R2 = 1 and a set flag.
            // The value written is 0x0001010A. With the flag clear, it is 0x0000010A.
            Memory.Write32(ctx.R0, ctx.R1);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x02001830u);
            ctx.R0 = 0x021139C0u;
            // The halfword just stored at 0x021139C0 is read back. When it is zero, the flag at
            // 0x020F9E60 is also cleared before returning.
            ctx.R0 = ARM9_.Loads.Halfword(ctx.R0);
            {
                var __av_ac__1 = ctx.R0;
                var __bv_ac__2 = 0u;
                var __rv_ac__0 = __av_ac__1 - __bv_ac__2;
                ctx.N = (int)(__rv_ac__0) < 0; ctx.Z = __rv_ac__0 == 0; ctx.C = __av_ac__1 >= __bv_ac__2; ctx.V = (int)((__av_ac__1 ^ __bv_ac__2) & (__av_ac__1 ^ __rv_ac__0)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(0x0200182Au, true);
                goto block_0200182A;
            }
            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001820u, 3, true);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x02001834u);
            ctx.R0 = 0x020F9E60u;
            uint __r_ad = 0u;
            ctx.N = (int)(__r_ad) < 0; ctx.Z = __r_ad == 0;
            ctx.R1 = __r_ad;
            Memory.Write16(ctx.R0, /* operand is in r1 */ (ushort)ctx.R1);
            block_0200182A: // 0x0200182A
            Scheduler.Cycles += 1L
                + ARM9_.CPUTiming.FetchCycles(0x02001820u, 2, true);
            uint __r13_ad = ctx.R13;
            uint __r13_ad_addr = __r13_ad;
            ctx.R3 = Memory.Read32(__r13_ad_addr);
            ctx.R4 = Memory.Read32(__r13_ad_addr + 4u);
            Scheduler.Cycles -= ARM9_.CPUTiming.SequentialSaving(__r13_ad_addr, 2, false);
            ctx.R13 = __r13_ad + 8u;
            uint __r14_af = ctx.R14;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r14_af, (__r14_af & 1u) != 0);
            if ((__r14_af & ~1u) != __return)
            {
                // A return address equal to either label re-enters this routine at that block.
                if ((__r14_af & ~1u) == 0x02001806u)
                    goto block_02001806;
                if ((__r14_af & ~1u) == 0x0200182Au)
                    goto block_0200182A;
                if ((__r14_af & ~1u) - 0x020017F2u < 0x4Au)
                    throw ARM9_.Recomp.JumpError("FUN_020017F0", 0x0200182Cu, __r14_af);
                uint __ret = ctx.R14;
                ARM9_.Recomp.IndirectJump(ctx, __r14_af);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            return;
            }
        }

        // 0x0200183c (FUN_0200183C)
        public static void FUN_0200183C(RecompContext ctx)
        {
            ARM9_.Recomp.NoteEntry(0x0200183Cu);
            unchecked
            {
            // FUN_0200183C replaces bits 0-2 of the word at 0x04001000 with R0 and returns the
            // value written in R0.
            uint __return = ctx.R14 & ~1u;

            Scheduler.Cycles += ARM9_.CPUTiming.FetchCycles(0x02001820u, 2, true)
                + ARM9_.CPUTiming.FetchCycles(0x02001840u, 5, true);
            block_0200183C: // 0x0200183C
            ARM9_.Recomp.NoteBlock(ctx, 0x0200183Cu);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                ARM9_.Recomp.HandleEvents(ctx, 0x0200183Cu);
            Scheduler.Cycles += ARM9_.CPUTiming.ReadWordCycles(0x0200184Cu);
            ctx.R2 = 0x04001000u;
            ctx.R1 = 7u;
            var __ldr_b0 = ARM9_.Loads.Word(ctx.R2);
            ctx.R3 = __ldr_b0;
            // Clearing bits 0-2 first lets R0 set them freely. R0 itself is not masked, so any
            // higher bit set in R0 also ends up in the word.
            ctx.R3 &= ~ctx.R1;
            // For example, a word of 0x00010103 and R0 = 5 give 0x00010105.
            var __r_b3 = ctx.R0 | ctx.R3;
            ctx.N = (int)(__r_b3) < 0; ctx.Z = __r_b3 == 0;
            ctx.R0 = __r_b3;
            Memory.Write32(ctx.R2, ctx.R0);
            uint __r14_b4 = ctx.R14;
            Scheduler.Cycles += ARM9_.CPUTiming.JumpCycles(__r14_b4, (__r14_b4 & 1u) != 0);
            if ((__r14_b4 & ~1u) != __return)
            {
                // The range check covers 0x0200183E to 0x0200184F.
                if ((__r14_b4 & ~1u) - 0x0200183Eu < 0x12u)
                    throw ARM9_.Recomp.JumpError("FUN_0200183C", 0x02001848u, __r14_b4);
                uint __ret = ctx.R14;
                ARM9_.Recomp.IndirectJump(ctx, __r14_b4);
                ARM9_.Recomp.TailJump(ctx, __ret, __return);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((ctx.R14 & 1u) << 5), 255); // r14 & 1 interworking bit
            return;
            }
        }
    }
}
