/*
 * Emulates three ARM9 Thumb routines, at 0x0202F86C, 0x0202F89C and 0x0202F8C0, on a RecompContext
 * whose R0–R14 and N/Z/C/V fields hold the guest registers and flags. Guest memory is read and
 * written through Loads and Memory, and each block's cost is added to Scheduler.Cycles.
 * FUN_0202F86C and FUN_0202F8C0 both start from the object in R0: they take base =
 * word[word[R0+4]+44] and the index byte at R0+174. The first uses that byte to pick a word from a
 * table at base+408 and hands it to the routine at 0x0202F89C, then calls 0x0202F85C; the third
 * updates bit arrays at base+288 and base+320. Each method pushes its registers on the guest stack
 * and pops them on exit, then compares the popped return word with the link value seen at entry;
 * labels named return_ip_* are points where control can re-enter.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.Shifter;
using NTRModern;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x0202F86C - 0x0202F89C
        public static void FUN_0202F86C(RecompContext ctx)
        {
            // Loads word[word[word[R0+4]+44]+408], picks entry byte[R0+174] of that word table,
            // and passes it in R0 to the routine at 0x0202F89C. It then calls 0x0202F85C with R0 =
            // the original object, R1 = a literal word, R2 = 6 and R3 = 3. R4 holds the object
            // across both calls and is reloaded from the stack before returning.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202F86C);
            // Link value at entry with the Thumb bit cleared; the popped return word is compared
            // against it to tell a plain return from a jump elsewhere.
            uint lr_1_0 = (ctx.R14 & ~1u);
            // When a resume is pending for one of the two call return points, control goes
            // straight to that label and skips the prologue and stack push.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202F888)) goto return_ip_0202f888;
                if (Recomp.TakePendingResume(0x0202F894)) goto return_ip_0202f894;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F860, 10, true) +
                CPUTiming.FetchCycles(0x0202F880, 4, true);
            Recomp.NoteBlock(ctx, 0x0202F86C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F86C);
            // Pushes R4 at sp-8 and R14 at sp-4, then subtracts the saving for two sequential
            // stores from the cycle count.
            uint __sp_old_0 = ctx.R13;
            uint __sp_3 = __sp_old_0 - 8;
            Memory.Write32(__sp_3, ctx.R4);
            Memory.Write32(__sp_3 + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_3, 2, true);
            ctx.R13 = __sp_old_0 - 8;
            // R4 keeps the object pointer because R0 is reused for the lookup and as the argument
            // of the first call.
            ctx.R4 = ctx.R0;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + 4);
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44);
            // 102 << 2 = 408, the offset into the base structure of the word read next.
            ctx.R0 = 102;
            ctx.R0 = ctx.R0 << 2;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = ctx.R4;
            // R0 = object + 174; only V is updated, from the signed-overflow test of the add.
            var __dest_4 = 174u;
            var __old_4 = ctx.R0;
            var __res_4 = ctx.R0 + __dest_4;
            ctx.V = (int)((__old_4 ^ __res_4) & (__dest_4 ^ __res_4)) < 0;
            ctx.R0 = __res_4;
            ctx.R0 = Memory.Read8(ctx.R0);
            // Scales the byte to a word offset, and C takes bit 30 of the unscaled value, the last
            // bit shifted out. Example: byte 5 gives offset 20, so the word at table + 20 is
            // loaded into R0.
            var __dest_10 = ctx.R0 << 2;
            ctx.N = (int)(__dest_10) < 0;
            ctx.Z = __dest_10 == 0;
            ctx.C = (ctx.R0 & 0x40000000) != 0;
            ctx.R0 = __dest_10;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R1 + ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F89C, true);
            // Return address 0x0202F888 with bit 0 set, so the return comes back in Thumb state.
            ctx.R14 = 0x0202f889 /* 0x0202f888 | 1 */;
            Recomp.PushActiveCall(0x0202F888);
            Funcs.FUN_0202F89C(ctx);
            Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume at 0x0202F888, this method returns at
            // once without popping its stack frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202F888)) return;
            return_ip_0202f888: ;
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F880, 6, true);
            // Charges the word read from 0x0202F898 that supplies the literal placed in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202F898);
            ctx.R1 = 0x0202F821;
            // R0 = R4 + 0 copies the object pointer back. With a zero operand the carry test and
            // the overflow test both come out false.
            var __dest_15 = ctx.R4;
            var __src2_15 = 0u;
            var __old_15 = __dest_15;
            var __res_15 = __dest_15 + __src2_15;
            ctx.C = (__res_15 < __old_15);
            ctx.V = (int)((__old_15 ^ __res_15) & (__src2_15 ^ __res_15)) < 0;
            ctx.R0 = __res_15;
            ctx.R2 = 0x6;
            // R3 = 3, and N and Z are set from the constant, so both end false.
            var __x_17 = 3u;
            ctx.N = (int)(__x_17) < 0;
            ctx.Z = __x_17 == 0;
            ctx.R3 = __x_17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F85C, true);
            ctx.R14 = 0x0202f895 /* 0x0202f894 | 1 */;
            Recomp.PushActiveCall(0x0202F894);
            Funcs.FUN_0202F85C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202F894)) return;
            return_ip_0202f894: ;
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(0x0202F880, 1, true);
            // Epilogue: reloads R4 and the return word from the stack and raises sp by 8.
            uint __sp_18 = ctx.R13;
            var __sp_addr_18 = __sp_18;
            ctx.R4 = Memory.Read32(__sp_addr_18);
            var __sp_19 = Memory.Read32(__sp_addr_18 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_addr_18, 2, false);
            ctx.R13 = __sp_18 + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(__sp_19, (__sp_19 & 1u) != 0);
            // A return word that differs from the entry link value counts as a jump. An address
            // inside this method past its entry throws; any other address goes through
            // IndirectJump and then TailJump.
            if ((__sp_19 & ~1u) != lr_1_0)
            {
                // Unsigned wrap-around makes this a range test that is true only for
                // 0x0202F86E..0x0202F89B. For example, 0x0202F870 gives 2 < 46, while an address
                // below the start wraps to a huge value and fails.
                if (((__sp_19 & ~1u) - 0x0202f86e) < 46) throw Recomp.JumpError("FUN_0202F86C", 0x0202F894, __sp_19);
                var gb = ctx.R14;
                Recomp.IndirectJump(ctx, __sp_19);
                Recomp.TailJump(ctx, gb, lr_1_0);
            }
            // Sets the T bit (CPSR bit 5) from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__sp_19 & 1u) << 5), 0xFF);
        }

        // 0x0202F89C - 0x0202F8C0
        public static void FUN_0202F89C(RecompContext ctx)
        {
            // For i = 0..4, when bit i of the signed halfword at R0+38 is set, stores the word at
            // R0+44 to the address held in the word at R0+16+4*i. Example: halfword 0x0005 writes
            // through the pointers at R0+16 and R0+24 only. R1 counts i, R5 holds the constant 1
            // and R2 the offset 38.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202F89C);
            uint lr_1_0 = (ctx.R14 & ~1u);
            // 0x0202F8A4 is the loop head and 0x0202F8B8 the counter step, so a pending resume
            // re-enters the loop without redoing the prologue.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202F8A4)) goto return_ip_0202f8a4;
                if (Recomp.TakePendingResume(0x0202F8B8)) goto return_ip_0202f8b8;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F880, 2, true) +
                CPUTiming.FetchCycles(0x0202F8A0, 2, true);
            Recomp.NoteBlock(ctx, 0x0202F89C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F89C);
            uint __sp_old_0 = ctx.R13;
            // Saves R3, R4, R5 and R14 at sp-16..sp-4; the exit reloads them from the same slots.
            uint __sp_3 = __sp_old_0 - 16;
            Memory.Write32(__sp_3, ctx.R3);
            Memory.Write32(__sp_3 + 4, ctx.R4);
            Memory.Write32(__sp_3 + 8, ctx.R5);
            Memory.Write32(__sp_3 + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_3, 4, true);
            ctx.R13 = __sp_old_0 - 16;
            ctx.R1 = 0;
            ctx.R5 = 1;
            ctx.R2 = 0x26;
            // Loop head: fetch cycles are charged and scheduler events checked on every pass, so
            // an event can be handled between any two of the five iterations.
            return_ip_0202f8a4: ;
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(0x0202F8A0, 5, true);
            Recomp.NoteBlock(ctx, 0x0202F8A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F8A4);
            var __x_10 = ctx.R5;
            var __src2_10 = 0u;
            var __old_10 = __x_10;
            var __res_10 = __x_10 + __src2_10;
            ctx.C = (__res_10 < __old_10);
            ctx.R3 = __res_10;
            // The halfword is sign-extended, but only bits 0 to 4 are ever tested, so the sign
            // never changes the outcome.
            ctx.R4 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R2);
            // R3 = 1 << i; the shift amount comes from the low byte of R1, which stays in 0..4
            // here.
            ctx.R3 = LibRecomp.Shifter.LSL(ctx.R3, ctx.R1 & 0xFF);
            var __tmp_17 = ctx.R3 & ctx.R4;
            ctx.Z = __tmp_17 == 0;
            // Z set means bit i is clear, and nothing is written for this index.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F8B8, true);
            }
            else
            {
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(0x0202F8A0, 5, true);
                // R3 = R0 + 4*i, and the word at R3+16 is the destination address; for i = 4 that
                // is the word at R0+32.
                ctx.R3 = ctx.R1 << 2;
                ctx.R3 = ctx.R0 + ctx.R3;
                ctx.R4 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44);
                ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 16);
                Memory.Write32(ctx.R3, ctx.R4);
            }
            return_ip_0202f8b8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F8A0, 3, true);
            // Increments i and compares it with 5. C clear (i < 5 unsigned) loops back, so the
            // body runs for i = 0 to 4 and exits with R1 = 5.
            ctx.R1 = ctx.R1 + 1;
            var __x_25 = ctx.R1;
            var __src2_25 = 5u;
            var __tmp_25 = __x_25 - __src2_25;
            ctx.N = (int)(__tmp_25) < 0;
            ctx.Z = __tmp_25 == 0;
            ctx.C = (__x_25 >= __src2_25);
            ctx.V = (int)((__x_25 ^ __src2_25) & (__x_25 ^ __tmp_25)) < 0;
            if (!ctx.C)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F8A4, true);
                goto return_ip_0202f8a4;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202F8A0, 1, true);
            uint __sp_26 = ctx.R13;
            var __sp_addr_26 = __sp_26;
            ctx.R3 = Memory.Read32(__sp_addr_26);
            ctx.R4 = Memory.Read32(__sp_addr_26 + 4);
            ctx.R5 = Memory.Read32(__sp_addr_26 + 8);
            var __sp_29 = Memory.Read32(__sp_addr_26 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_addr_26, 4, false);
            ctx.R13 = __sp_26 + 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(__sp_29, (__sp_29 & 1u) != 0);
            // A mismatched return word that names one of the two internal labels re-enters the
            // loop. Other addresses in 0x0202F89E..0x0202F8BF throw, and the rest are dispatched
            // as an indirect jump.
            if ((__sp_29 & ~1u) != lr_1_0)
            {
                var gb = __sp_29 & ~1u;
                if (gb == 0x0202F8A4) goto return_ip_0202f8a4;
                if (gb == 0x0202F8B8) goto return_ip_0202f8b8;
                if (((__sp_29 & ~1u) - 0x0202F89E) < 34) throw Recomp.JumpError("FUN_0202F89C", 0x0202F8BE, __sp_29);
                var _wasArm = ctx.R14;
                Recomp.IndirectJump(ctx, __sp_29);
                Recomp.TailJump(ctx, _wasArm, lr_1_0);
            }
            // R14 is never written in this method, so its bit 0 is still the caller's Thumb bit
            // when it sets the T flag.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        // 0x0202F8C0 - 0x0202F954
        public static void FUN_0202F8C0(RecompContext ctx)
        {
            // Takes base = word[word[R0+4]+44] and b = byte[R0+174], split into word index b>>5
            // (R4) and mask 1<<(b&31) (R5). From the flags word at base+416 and bit b of the array
            // at base+320 it settles a value at *word[R0+184], then sets bit b of the array at
            // base+288 if that value is nonzero and clears it if zero. Example: b = 0x47 gives R4
            // = 2 and R5 = 0x80, so the words at base+328 and base+296 are used.
            LibRecomp.ARM9.Recomp.NoteEntry(0x0202F8C0);
            uint lr_1_0 = (ctx.R14 & ~1u);
            // All seven labels are also branch targets inside the body, so a pending resume may
            // land on any of them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202F8EA)) goto return_ip_0202f8ea;
                if (Recomp.TakePendingResume(0x0202F8EC)) goto return_ip_0202f8ec;
                if (Recomp.TakePendingResume(0x0202F90C)) goto return_ip_0202f90c;
                if (Recomp.TakePendingResume(0x0202F910)) goto return_ip_0202f910;
                if (Recomp.TakePendingResume(0x0202F91E)) goto return_ip_0202f91e;
                if (Recomp.TakePendingResume(0x0202F928)) goto return_ip_0202f928;
                if (Recomp.TakePendingResume(0x0202F942)) goto return_ip_0202f942;
            }
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(0x0202F8C0, 16, true) +
                CPUTiming.FetchCycles(0x0202F8E0, 2, true);
            Recomp.NoteBlock(ctx, 0x0202F8C0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202F8C0);
            uint __sp_old_0 = ctx.R13;
            // Pushes R3–R7 and R14 (24 bytes); every exit path reloads them from these slots.
            uint __sp_3 = __sp_old_0 - 24;
            Memory.Write32(__sp_3, ctx.R3);
            Memory.Write32(__sp_3 + 4, ctx.R4);
            Memory.Write32(__sp_3 + 8, ctx.R5);
            Memory.Write32(__sp_3 + 12, ctx.R6);
            Memory.Write32(__sp_3 + 16, ctx.R7);
            Memory.Write32(__sp_3 + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_3, 6, true);
            ctx.R13 = __sp_old_0 - 24;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 4);
            ctx.R5 = 1;
            ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R1 + 44);
            ctx.R1 = ctx.R0;
            // R1 = R0 + 174 with C from the unsigned carry; the sum is used only as the address of
            // b.
            var __dest_15 = ctx.R1;
            var __src2_15 = 174u;
            var __res_15 = __dest_15 + __src2_15;
            ctx.C = (__res_15 < __dest_15);
            ctx.R1 = __res_15;
            ctx.R2 = Memory.Read8(ctx.R1);
            // b & 0x1F is the bit number inside a word. R6 = 1 is the default value stored through
            // the pointer later.
            ctx.R1 = 0x1F;
            ctx.R6 = 1;
            var __dest_17 = ctx.R1;
            var __src2_17 = ctx.R2;
            var __tmp_17 = __dest_17 & __src2_17;
            ctx.R1 = __tmp_17;
            ctx.R5 = LibRecomp.Shifter.LSL(ctx.R5, ctx.R1 & 0xFF);
            // 0x1A << 4 = 416, the offset of the flags word. R1 keeps 416 so that a later
            // subtraction of 0x60 yields 320.
            ctx.R1 = 0x1A;
            ctx.R1 = ctx.R1 << 4;
            ctx.R4 = ctx.R2 >> 5;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R1);
            // Shifting left 29 and then right 31 isolates bit 2 of the flags word. If it is set,
            // control passes 0x0202F8EA on its way to 0x0202F91E, which zeroes the value.
            ctx.R7 = ctx.R2 << 29;
            var __tmp_31 = ctx.R7 >> 31;
            ctx.Z = __tmp_31 == 0;
            ctx.R7 = __tmp_31;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F8EA, true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0202F8E0, 3, true);
                // Bit 2 clear: bit 3 is tested the same way. Bit 3 clear continues at 0x0202F8EC;
                // bit 3 set falls through 0x0202F8EA to the zeroing path.
                ctx.R7 = ctx.R2 << 28;
                var __tmp_39 = ctx.R7 >> 31;
                ctx.Z = __tmp_39 == 0;
                ctx.R7 = __tmp_39;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F8EC, true);
                    goto return_ip_0202f8ec;
                }
            }
            return_ip_0202f8ea: ;
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F8E0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F91E, true);
            goto return_ip_0202f91e;
            return_ip_0202f8ec: ;
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F8E0, 3, true);
            // Bits 2 and 3 clear: bit 6 is isolated. When it is clear, or when the word at
            // *word[R0+184] is zero, control goes to 0x0202F910.
            ctx.R2 = ctx.R2 << 25;
            var __tmp_46 = ctx.R2 >> 31;
            ctx.Z = __tmp_46 == 0;
            ctx.R2 = __tmp_46;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F910, true);
                goto return_ip_0202f910;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F8E0, 6, true);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 184;
            ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            // R2 keeps the pointer word[R0+184] for the store at 0x0202F90C; R7 is only used for
            // the zero test.
            ctx.R7 = LibRecomp.ARM9.Loads.Word(ctx.R2);
            var __tmp_52 = ctx.R7;
            ctx.Z = __tmp_52 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F910, true);
                goto return_ip_0202f910;
            }
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F8E0, 1, true) +
                CPUTiming.FetchCycles(0x0202F900, 5, true);
            ctx.R7 = ctx.R4 << 2;
            ctx.R7 = ctx.R3 + ctx.R7;
            // 0x1A0 - 0x60 = 0x140 = 320, so this reads word R4 of the array at base+320.
            ctx.R1 = ctx.R1 - 0x60;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R1);
            var __tmp_61 = ctx.R1 & ctx.R5;
            ctx.Z = __tmp_61 == 0;
            // Bit b clear leaves R6 = 1 and bit b set makes R6 = 0; that 1 or 0 is stored through
            // the pointer.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F90C, true);
            }
            else
            {
                Scheduler.Cycles +=
                    CPUTiming.FetchCycles(0x0202F900, 1, true);
                ctx.R6 = 0;
            }
            return_ip_0202f90c: ;
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F900, 2, true);
            Memory.Write32(ctx.R2, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F928, true);
            goto return_ip_0202f928;
            return_ip_0202f910: ;
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F900, 7, true);
            // 0x0202F910: 5 << 6 = 320 reads the same word of the base+320 array. Bit b clear
            // leaves the value alone and goes to 0x0202F928; bit b set falls into 0x0202F91E and
            // zeroes it.
            ctx.R1 = ctx.R4 << 2;
            ctx.R2 = ctx.R3 + ctx.R1;
            ctx.R1 = 5;
            ctx.R1 = ctx.R1 << 6;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1);
            var __tmp_76 = ctx.R1 & ctx.R5;
            ctx.Z = __tmp_76 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F928, true);
                goto return_ip_0202f928;
            }
            return_ip_0202f91e: ;
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F900, 1, true) +
                CPUTiming.FetchCycles(0x0202F920, 4, true);
            // 0x0202F91E: stores 0 to the address word[R0+184], which makes the next step clear
            // bit b.
            ctx.R1 = ctx.R0;
            ctx.R1 = ctx.R1 + 184;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1);
            ctx.R2 = 0;
            Memory.Write32(ctx.R1, ctx.R2);
            return_ip_0202f928: ;
            Scheduler.Cycles +=
                CPUTiming.FetchCycles(0x0202F920, 5, true);
            // 0x0202F928: reloads the value through word[R0+184]. Nonzero sets bit b in the array
            // at base+288; zero branches to 0x0202F942 and clears it. R0 no longer holds the
            // object after this.
            ctx.R0 = ctx.R0 + 184;
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
            var __tmp_93 = ctx.R0;
            ctx.Z = __tmp_93 == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202F942, true);
            }
            else
            {
                Scheduler.Cycles +=
                    1 +
                    CPUTiming.FetchCycles(0x0202F920, 7, true) +
                    CPUTiming.FetchCycles(0x0202F940, 1, true);
                // 0x120 = 288. Word R4 of that array gets R5 or-ed in, and N and Z follow the new
                // word.
                ctx.R0 = 0x120;
                var __dest_99 = ctx.R3;
                var __src2_99 = ctx.R0;
                var __old_99 = __dest_99;
                var __res_99 = __dest_99 + __src2_99;
                ctx.V = (int)((__old_99 ^ __res_99) & (__src2_99 ^ __res_99)) < 0;
                ctx.R2 = __res_99;
                var __dest_100 = ctx.R4;
                ctx.R1 = __dest_100 << 2;
                var __dest_101 = ctx.R4;
                ctx.C = (__dest_101 & 0x40000000) != 0;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1);
                var __dest_102 = ctx.R0;
                var __src2_102 = ctx.R5;
                ctx.R0 = __dest_102 | __src2_102;
                ctx.N = (int)(ctx.R0) < 0;
                ctx.Z = ctx.R0 == 0;
                Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
                // Epilogue of the set path: restores R3–R7, pops the return word and leaves from
                // inside this branch.
                uint __sp_104 = ctx.R13;
                var __sp_addr_104 = __sp_104;
                ctx.R3 = Memory.Read32(__sp_addr_104);
                ctx.R4 = Memory.Read32(__sp_addr_104 + 4);
                ctx.R5 = Memory.Read32(__sp_addr_104 + 8);
                ctx.R6 = Memory.Read32(__sp_addr_104 + 12);
                ctx.R7 = Memory.Read32(__sp_addr_104 + 16);
                var __sp_111 = Memory.Read32(__sp_addr_104 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_addr_104, 6, false);
                ctx.R13 = __sp_104 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(__sp_111, (__sp_111 & 1u) != 0);
                // A mismatched return word naming any internal label re-enters there. Other
                // addresses in 0x0202F8C2..0x0202F953 throw, and the rest go through IndirectJump
                // and TailJump.
                if ((__sp_111 & ~1u) != lr_1_0)
                {
                    var gb = __sp_111 & ~1u;
                    if (gb == 0x0202F8EA) goto return_ip_0202f8ea;
                    if (gb == 0x0202F8EC) goto return_ip_0202f8ec;
                    if (gb == 0x0202F90C) goto return_ip_0202f90c;
                    if (gb == 0x0202F910) goto return_ip_0202f910;
                    if (gb == 0x0202F91E) goto return_ip_0202f91e;
                    if (gb == 0x0202F928) goto return_ip_0202f928;
                    if (gb == 0x0202F942) goto return_ip_0202f942;
                    if (((__sp_111 & ~1u) - 0x0202F8C2) < 146) throw Recomp.JumpError("FUN_0202F8C0", 0x0202F940, __sp_111);
                    var _wasArm = ctx.R14;
                    Recomp.IndirectJump(ctx, __sp_111);
                    Recomp.TailJump(ctx, _wasArm, lr_1_0);
                }
                // R14 is never written in this method, so its bit 0 still gives the caller's Thumb
                // state.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                return;
            }
            // 0x0202F942: clears bit b by and-ing with ~R5; for example word 0xFF with R5 = 0x80
            // becomes 0x7F.
            return_ip_0202f942: ;
            Scheduler.Cycles +=
                1 +
                CPUTiming.FetchCycles(0x0202F940, 9, true);
            ctx.R0 = 0x120;
            var __dest_126 = ctx.R3;
            var __src2_126 = ctx.R0;
            var __old_126 = __dest_126;
            var __res_126 = __dest_126 + __src2_126;
            ctx.V = (int)((__old_126 ^ __res_126) & (__src2_126 ^ __res_126)) < 0;
            ctx.R3 = __res_126;
            var __dest_127 = ctx.R4;
            ctx.R2 = __dest_127 << 2;
            var __dest_128 = ctx.R4;
            ctx.C = (__dest_128 & 0x40000000) != 0;
            ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + ctx.R2);
            var __dest_129 = ctx.R5;
            ctx.R0 = ~__dest_129;
            var __dest_130 = ctx.R0;
            var __src2_130 = ctx.R1;
            var __tmp_130 = __dest_130 & __src2_130;
            ctx.N = (int)(__tmp_130) < 0;
            ctx.Z = __tmp_130 == 0;
            ctx.R0 = __tmp_130;
            Memory.Write32(ctx.R3 + ctx.R2, ctx.R0);
            // Same epilogue and return-word checks as the set path, with 0x0202F952 reported on
            // error.
            uint __sp_132 = ctx.R13;
            var __sp_addr_132 = __sp_132;
            ctx.R3 = Memory.Read32(__sp_addr_132);
            ctx.R4 = Memory.Read32(__sp_addr_132 + 4);
            ctx.R5 = Memory.Read32(__sp_addr_132 + 8);
            ctx.R6 = Memory.Read32(__sp_addr_132 + 12);
            ctx.R7 = Memory.Read32(__sp_addr_132 + 16);
            var __sp_139 = Memory.Read32(__sp_addr_132 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__sp_addr_132, 6, false);
            ctx.R13 = __sp_132 + 24;
            Scheduler.Cycles += CPUTiming.JumpCycles(__sp_139, (__sp_139 & 1u) != 0);
            if ((__sp_139 & ~1u) != lr_1_0)
            {
                var gb = __sp_139 & ~1u;
                if (gb == 0x0202F8EA) goto return_ip_0202f8ea;
                if (gb == 0x0202F8EC) goto return_ip_0202f8ec;
                if (gb == 0x0202F90C) goto return_ip_0202f90c;
                if (gb == 0x0202F910) goto return_ip_0202f910;
                if (gb == 0x0202F91E) goto return_ip_0202f91e;
                if (gb == 0x0202F928) goto return_ip_0202f928;
                if (gb == 0x0202F942) goto return_ip_0202f942;
                if (((__sp_139 & ~1u) - 0x0202F8C2) < 146) throw Recomp.JumpError("FUN_0202F8C0", 0x0202F952, __sp_139);
                var _wasArm = ctx.R14;
                Recomp.IndirectJump(ctx, __sp_139);
                Recomp.TailJump(ctx, _wasArm, lr_1_0);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
