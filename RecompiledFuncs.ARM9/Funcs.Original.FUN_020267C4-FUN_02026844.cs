/*
 * Runs five guest ARM9 routines against the registers held in a RecompContext. Each routine
 * charges its fetch, load and branch costs to the shared ARM9 scheduler cycle counter, and
 * services pending events when that counter reaches the next event time. Most routines save
 * registers and the link register on the emulated stack, work through emulated memory, then pop
 * and return to the saved address. When that address is not the caller's, they fall back to an
 * indirect jump and a tail jump. Around each nested call they push an active-call marker, so an
 * unwind can either leave the routine or resume it at the return point.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes an object pointer in R0 and stores a constant word at its offset 0. When the word
        /// at offset 4 is nonzero, it calls FUN_02026CE8 with that word in R0. It returns the
        /// object pointer in R0.
        /// </summary>
        public static void FUN_020267C4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_67C4);
            // The caller's return address with the Thumb bit cleared; popping this address is a
            // normal return, and any other address is dispatched as a jump.
            uint initialAddress = ctx.R14 & ~1u;
            // When TakePendingResume accepts 0x020267D6, the prologue and the call are skipped and
            // execution goes straight to the epilogue, using the registers as they stand.
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202_67D6))
            {
                // The whole block's fetch cost is charged before any guest state changes, so
                // HandleEvents sees the routine as not yet started.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_67C0, 7, true);
                Recomp.NoteBlock(ctx, 0x0202_67C4);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202_67C4);
                }

                // Pushes R4 and LR: SP drops by 8, R4 goes to the lower word and the return
                // address to the higher. SequentialSaving then credits back part of the cost of
                // the paired stores.
                uint spm4 = ctx.R13;
                ctx.R13 = spm4 -= 8;
                NTRModern.ARM9.Memory.Write32(spm4 + 0x0, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spm4 + 0x4, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm4, 2, true);
                // R4 keeps the object pointer because R0 is reused for the loaded field and for
                // the call.
                ctx.R4 = ctx.R0;

                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_67DC);
                ctx.R0 = 0x020F_AB9C;
                NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x4);
                // Compares R0 with zero; only Z steers the branch. Subtracting 0 always leaves C
                // set and V clear.
                uint __c1_x = ctx.R0;
                uint __c1_y = (uint)0;
                uint __c1_r = __c1_x - __c1_y;
                ctx.N = (int)__c1_r < 0;
                ctx.Z = __c1_r == 0u;
                ctx.C = __c1_x >= __c1_y;
                ctx.V = ((__c1_x ^ __c1_y) & (__c1_x ^ __c1_r)) >> 31 != 0;

                // A zero field skips the call and is charged as a taken branch to the epilogue at
                // 0x020267D6.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_67D6, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_67C0, 2, true);
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202_6CE8, true);
                    // The return address has bit 0 set, so the callee returns in Thumb state.
                    ctx.R14 = 0x0202_67D7;
                    Recomp.PushActiveCall(0x0202_67D6);
                    FUN_02026CE8(ctx);
                    Recomp.PopActiveCall();
                    // If an unwind is in progress and cannot resume at 0x020267D6, the routine
                    // returns at once, leaving its 8-byte frame on the emulated stack.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202_67D6)) return;
                }
            }

            uint __pop1;
            // The loop lets a popped address equal to this routine's own epilogue (0x020267D6 or
            // 0x020267D7) run the epilogue again, instead of treating it as a jump.
            while (true)
            {
                // Moves R4 to R0 by adding zero: N and Z follow R4, and C and V come out clear.
                // For example, if R4 is 0x80000000, N=1 and Z=0.
                NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202_67C0, 2, true);
                uint __u1_x = ctx.R4;
                uint __u1_y = (uint)0;
                uint __u1_r = __u1_x + __u1_y;
                ctx.N = (int)__u1_r < 0;
                ctx.Z = __u1_r == 0u;
                ctx.C = __u1_r < __u1_x;
                ctx.V = ((__u1_x ^ __u1_r) & (__u1_y ^ __u1_r)) >> 31 != 0;
                ctx.R0 = __u1_r;

                // Pops R4 and the return address from the 8 bytes pushed at entry, restoring SP to
                // its value at entry.
                uint spm5 = ctx.R13;
                ctx.R13 = spm5 + 8;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(spm5 + 0x0);
                __pop1 = NTRModern.ARM9.Memory.Read32(spm5 + 0x4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm5, 2, false);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__pop1, (__pop1 & 1u) != 0);
                if ((__pop1 & ~1u) != initialAddress)
                {
                    if ((__pop1 & ~1u) == 0x0202_67D6) continue; // POP target body
                    // Any other target inside this routine's range 0x020267C6–0x020267DF is not a
                    // valid entry and raises a jump error.
                    if ((__pop1 & ~1u) >= 0x0202_67C6 && (__pop1 & ~1u) < 0x0202_67E0) throw Recomp.JumpError("FUN_020267C4", 0x0202_67D8, __pop1);
                    uint __pop_ra = ctx.R14;
                    Recomp.IndirectJump(ctx, __pop1);
                    Recomp.TailJump(ctx, __pop_ra, initialAddress);
                }

                break;
            }

            // Sets the CPSR T bit (bit 5) from bit 0 of the return address, so the caller resumes
            // in ARM or Thumb state as its return address says.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop1 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// A leaf routine with no stack frame. It returns in R0 the word at 0x021286D8+0x14 shifted
        /// left by 5, then copies the word at +0x10 into +0x14. For example, if +0x14 holds 3, R0
        /// becomes 96. The load happens before the store, so R0 reflects the old value.
        /// </summary>
        public static void FUN_020267E0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_67E0);
            uint initialAddress = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_67E0, 6, true);
            Recomp.NoteBlock(ctx, 0x0202_67E0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202_67E0);
            }

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_67EC);
            ctx.R1 = 0x0212_86D8;
            ctx.R0 = Loads.Word(ctx.R1 + 0x14);
            ctx.R2 = Loads.Word(ctx.R1 + 0x10);
            uint __lsl1 = ctx.R0;
            uint __lsl1amt = (uint)5;
            ctx.R0 = __lsl1 << (int)__lsl1amt;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            // C is the last bit shifted out, which for a shift of 5 is bit 27 of the loaded word.
            ctx.C = __lsl1amt == 0 ? (__lsl1 & 0x80000000u) != 0 : __lsl1amt <= 32 && ((__lsl1 >> (int)(32u - __lsl1amt)) & 1u) != 0;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 0x14, ctx.R2);

            // Returns through R14 directly. A target inside 0x020267E2–0x020267EF raises a jump
            // error, and any address other than the caller's is dispatched as a jump.
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(ctx.R14, (ctx.R14 & 1u) != 0);
            if ((ctx.R14 & ~1u) != initialAddress)
            {
                if ((ctx.R14 & ~1u) >= 0x0202_67E2 && (ctx.R14 & ~1u) < 0x0202_67F0) throw Recomp.JumpError("FUN_020267E0", 0x0202_67EA, ctx.R14);
                uint __tail1_ra = ctx.R14;
                Recomp.IndirectJump(ctx, ctx.R14);
                Recomp.TailJump(ctx, __tail1_ra, initialAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Uses R0 as an index into a table of 0x24-byte entries, and R1 and R2 as output pointers.
        /// It writes (word at 0x021286E0 + i*0x24 minus word at 0x021286DC + i*0x24) &gt;&gt; 10 to
        /// R1, and the word at 0x021286E8 + i*0x24 shifted right by 5 to R2. For index 2, the
        /// offset is 0x48, so it reads 0x02128728, 0x02128724 and 0x02128730.
        /// </summary>
        public static void FUN_020267F0(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_67F0);
            uint initialAddress = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202_67E0, 8, true) + CPUTiming.FetchCycles(0x0202_6800, 7, true);
            Recomp.NoteBlock(ctx, 0x0202_67F0);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x0202_67F0);
            }

            uint spm2 = ctx.R13;
            ctx.R13 = spm2 -= 8;
            NTRModern.ARM9.Memory.Write32(spm2 + 0x0, ctx.R4);
            NTRModern.ARM9.Memory.Write32(spm2 + 0x4, ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm2, 2, true);
            ctx.R3 = 0x24;
            // R3 is the entry's byte offset; for example, index 3 gives 0x6C.
            ctx.R3 = ctx.R0 * ctx.R3;
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6810);
            ctx.R0 = 0x0212_86E0;
            ctx.R4 = Loads.Word(ctx.R0 + ctx.R3);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6814);
            ctx.R0 = 0x0212_86DC;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
            uint __s1_x = ctx.R4;
            uint __s1_y = ctx.R0;
            // The shift is unsigned, so a difference of 0x5000 - 0x1000 gives 0x10. A negative
            // difference instead becomes a large positive value, because the shift brings in
            // zeros.
            uint __s1_r = __s1_x - __s1_y;
            ctx.V = ((__s1_x ^ __s1_y) & (__s1_x ^ __s1_r)) >> 31 != 0;
            ctx.R0 = __s1_r;
            ctx.R0 = ctx.R0 >> 10;
            NTRModern.ARM9.Memory.Write32(ctx.R1, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_6818);
            ctx.R0 = 0x0212_86E8;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R3);
            uint __lsr2 = ctx.R0;
            uint __lsr2amt = (uint)5;
            ctx.R0 = __lsr2 >> (int)__lsr2amt;
            ctx.N = (int)ctx.R0 < 0;
            ctx.Z = ctx.R0 == 0u;
            // C is the last bit shifted out, which is bit 4 of the loaded word.
            ctx.C = __lsr2amt == 0 ? false : (__lsr2 & (1u << (int)(__lsr2amt - 1u))) != 0;
            NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R0);

            // Pops R4 and the return address. A target inside 0x020267F2–0x0202681B raises a jump
            // error.
            uint spm3 = ctx.R13;
            ctx.R13 = spm3 + 8;
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spm3 + 0x0);
            uint __pop1 = NTRModern.ARM9.Memory.Read32(spm3 + 0x4);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm3, 2, false);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__pop1, (__pop1 & 1u) != 0);
            if ((__pop1 & ~1u) != initialAddress)
            {
                if ((__pop1 & ~1u) >= 0x0202_67F2 && (__pop1 & ~1u) < 0x0202_681C) throw Recomp.JumpError("FUN_020267F0", 0x0202_680C, __pop1);
                uint __pop_ra = ctx.R14;
                Recomp.IndirectJump(ctx, __pop1);
                Recomp.TailJump(ctx, __pop_ra, initialAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Fills a record at R0 from a halfword value in R1, a base address in R2 and a length in
        /// R3. First it passes the record pointer, 0 and 0x24 to FUN_01FF98E8. It then writes 0 and
        /// R1 as halfwords at +0 and +2, the base at +4 and +0x18, base+length at +8, and the
        /// length at +0xC. For example, base 0x02200000 and length 0x1000 give 0x02201000 at +8.
        /// </summary>
        public static void FUN_0202681C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_681C);
            uint initialAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202_682E))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6800, 2, true) + CPUTiming.FetchCycles(0x0202_6820, 7, true);
                Recomp.NoteBlock(ctx, 0x0202_681C);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202_681C);
                }

                // Pushes R3–R7 and LR, 24 bytes in all, so the arguments can be kept in R4–R7
                // across the call.
                uint spm7 = ctx.R13;
                ctx.R13 = spm7 -= 24;
                NTRModern.ARM9.Memory.Write32(spm7 + 0x0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(spm7 + 0x4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spm7 + 0x8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(spm7 + 0xC, ctx.R6);
                NTRModern.ARM9.Memory.Write32(spm7 + 0x10, ctx.R7);
                NTRModern.ARM9.Memory.Write32(spm7 + 0x14, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm7, 6, true);
                // The arguments are copied out before R1 and R2 are overwritten with the call's
                // arguments 0 and 0x24. R5 holds the record pointer after R0 is handed to the
                // call.
                ctx.R6 = ctx.R1;
                ctx.R4 = ctx.R2;
                ctx.R1 = 0x0;
                ctx.R2 = 0x24;
                ctx.R5 = ctx.R0;
                // Copies the length into R7 by adding zero: N and Z follow the length, and C and V
                // come out clear.
                uint __u1_x = ctx.R3;
                uint __u1_y = (uint)0;
                uint __u1_r = __u1_x + __u1_y;
                ctx.N = (int)__u1_r < 0;
                ctx.Z = __u1_r == 0u;
                ctx.C = __u1_r < __u1_x;
                ctx.V = ((__u1_x ^ __u1_r) & (__u1_y ^ __u1_r)) >> 31 != 0;
                ctx.R7 = __u1_r;

                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x0202_682F;
                Recomp.PushActiveCall(0x0202_682E);
                FUN_01FF98E8(ctx);
                Recomp.PopActiveCall();
                // If an unwind cannot resume at 0x0202682E, the routine returns at once, leaving
                // its 24-byte frame on the stack.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202_682E)) return;
            }

            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202_6820, 9, true) + CPUTiming.FetchCycles(0x0202_6840, 1, true);
            ctx.R0 = 0x0;
            NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R0);
            // R1 is recomputed as end minus base. Both values wrap modulo 2^32, so R1 equals the
            // original length even when base+length overflows.
            ctx.R0 = ctx.R4 + ctx.R7;
            uint __u3_x = ctx.R0;
            uint __u3_y = ctx.R4;
            uint __u3_r = __u3_x - __u3_y;
            ctx.N = (int)__u3_r < 0;
            ctx.Z = __u3_r == 0u;
            ctx.C = __u3_x >= __u3_y;
            ctx.V = ((__u3_x ^ __u3_y) & (__u3_x ^ __u3_r)) >> 31 != 0;
            ctx.R1 = __u3_r;
            // Only the low 16 bits of the original R1 are stored.
            NTRModern.ARM9.Memory.Write16(ctx.R5 + 0x2, (ushort)ctx.R6);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x4, ctx.R4);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x8, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0xC, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x18, ctx.R4);

            // Restores R3–R7 and pops the return address. A target inside 0x0202681E–0x02026841
            // raises a jump error.
            uint spm8 = ctx.R13;
            ctx.R13 = spm8 + 24;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(spm8 + 0x0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spm8 + 0x4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(spm8 + 0x8);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(spm8 + 0xC);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(spm8 + 0x10);
            uint __pop2 = NTRModern.ARM9.Memory.Read32(spm8 + 0x14);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm8, 6, false);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__pop2, (__pop2 & 1u) != 0);
            if ((__pop2 & ~1u) != initialAddress)
            {
                if ((__pop2 & ~1u) >= 0x0202_681E && (__pop2 & ~1u) < 0x0202_6842) throw Recomp.JumpError("FUN_0202681C", 0x0202_6840, __pop2);
                uint __pop_ra = ctx.R14;
                Recomp.IndirectJump(ctx, __pop2);
                Recomp.TailJump(ctx, __pop_ra, initialAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop2 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Resets a record at R0 and a structure whose pointer the record holds at +0x18. On the
        /// record, it sets the halfword at +0 to 1, copies word +0xC &gt;&gt; 5 into +0x10 and
        /// +0x14, and copies word +0x18 into +0x1C and +0x20. It then calls FUN_01FF9814 with R0=0,
        /// R1=word +4 and R2=word +0xC. After the call, it clears and fills fields of the
        /// pointed-to structure.
        /// </summary>
        public static void FUN_02026844(RecompContext ctx)
        {
            Recomp.NoteEntry(0x0202_6844);
            uint initialAddress = ctx.R14 & ~1u;
            if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x0202_6864))
            {
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(0x0202_6840, 14, true) + CPUTiming.FetchCycles(0x0202_6860, 2, true);
                Recomp.NoteBlock(ctx, 0x0202_6844);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0202_6844);
                }

                uint spm = ctx.R13;
                ctx.R13 = spm -= 16;
                NTRModern.ARM9.Memory.Write32(spm + 0x0, ctx.R3);
                NTRModern.ARM9.Memory.Write32(spm + 0x4, ctx.R4);
                NTRModern.ARM9.Memory.Write32(spm + 0x8, ctx.R5);
                NTRModern.ARM9.Memory.Write32(spm + 0xC, ctx.R14);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm, 4, true);
                // Keeps the record pointer in R5 so it survives the call.
                uint __u4_x = ctx.R0;
                uint __u4_y = (uint)0;
                uint __u4_r = __u4_x + __u4_y;
                ctx.V = ((__u4_x ^ __u4_r) & (__u4_y ^ __u4_r)) >> 31 != 0;
                ctx.R5 = __u4_r;
                ctx.R2 = Loads.Word(ctx.R5 + 0xC);
                ctx.R0 = 0x1;
                NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)ctx.R0);
                uint __lsr3 = ctx.R2;
                uint __lsr3amt = (uint)5;
                // The shift by 5 counts in units of 32: a value of 0x1010 at +0xC gives 0x80.
                ctx.R0 = __lsr3 >> (int)__lsr3amt;
                ctx.C = __lsr3amt == 0 ? false : (__lsr3 & (1u << (int)(__lsr3amt - 1u))) != 0;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x14, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x10, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 0x18);
                ctx.R1 = Loads.Word(ctx.R5 + 0x4);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x20, ctx.R0);
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 0x1C, ctx.R0);
                ctx.R0 = 0x0;
                // R4 holds zero across the call, and the structure's +0xC field is later cleared
                // from it.
                ctx.R4 = 0x0;
                ctx.N = (int)ctx.R4 < 0;
                ctx.Z = ctx.R4 == 0u;

                NTRModern.ARM9.Scheduler.Cycles += 2;
                ctx.R14 = 0x0202_6865;
                Recomp.PushActiveCall(0x0202_6864);
                FUN_01FF9814(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202_6864)) return;
            }

            NTRModern.ARM9.Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0202_6860, 14, true) + CPUTiming.FetchCycles(0x0202_6880, 16, true) + CPUTiming.FetchCycles(0x0202_68A0, 12, true);
            // The pointer at record+0x18 is reloaded before every access, so each store goes
            // through whatever that field holds at that moment.
            ctx.R2 = Loads.Word(ctx.R5 + 0x18);
            ctx.R0 = 0x1;
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x6);
            // The halfword at +6 has bit 0 cleared, bit 1 set and bit 2 cleared in three separate
            // read-modify-write steps.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 0x6, (ushort)ctx.R1);
            ctx.R2 = Loads.Word(ctx.R5 + 0x18);
            ctx.R0 = 0x2;
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x6);
            ctx.R0 = ctx.R0 | ctx.R1;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 0x6, (ushort)ctx.R0);
            ctx.R2 = Loads.Word(ctx.R5 + 0x18);
            ctx.R0 = 0x4;
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x6);
            ctx.R1 = ctx.R1 & ~ctx.R0;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 0x6, (ushort)ctx.R1);
            ctx.R1 = Loads.Word(ctx.R5 + 0x10);
            ctx.R0 = Loads.Word(ctx.R5 + 0x18);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x14, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R5 + 0x10);
            uint __lsl2 = ctx.R0;
            uint __lsl2amt = (uint)5;
            uint __lsl2res = __lsl2 << (int)__lsl2amt;
            ctx.C = __lsl2amt == 0 ? false : (__lsl2 & (1u << (int)(32u - __lsl2amt))) != 0;
            ctx.R1 = __lsl2res;
            // Stores the record's +0x10 value shifted back left by 5, which rounds the original
            // +0xC value down to a multiple of 32; for example, 0x1010 becomes 0x1000.
            ctx.R0 = Loads.Word(ctx.R5 + 0x18);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x18, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R5 + 0x18);
            // Zero is stored at +0xC and then chained through +8 into +0x10, so all three words
            // end up zero.
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0xC, ctx.R4);
            ctx.R1 = Loads.Word(ctx.R5 + 0x18);
            ctx.R0 = Loads.Word(ctx.R1 + 0xC);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 0x8, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R5 + 0x18);
            ctx.R0 = Loads.Word(ctx.R1 + 0x8);
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 0x10, ctx.R0);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_68B8);
            ctx.R1 = 0x020F_ABEC;
            ctx.R0 = Loads.Word(ctx.R5 + 0x18);
            NTRModern.ARM9.Memory.Write32(ctx.R0 + 0x1C, ctx.R1);
            ctx.R2 = Loads.Word(ctx.R5 + 0x18);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_68BC);
            ctx.R0 = 0xFFFF0007;
            ctx.R1 = Loads.Halfword(ctx.R2 + 0x6);
            // ANDing the zero-extended halfword with 0xFFFF0007 keeps only bits 0–2. After the
            // steps above, this leaves 0x0002 at +6.
            uint __a1_x = ctx.R0;
            uint __a1_y = ctx.R1;
            uint __a1_r = __a1_x & __a1_y;
            ctx.N = (int)__a1_r < 0;
            ctx.Z = __a1_r == 0u;
            ctx.R0 = __a1_r;
            NTRModern.ARM9.Memory.Write16(ctx.R2 + 0x6, (ushort)ctx.R0);

            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202_68C0);
            ctx.R1 = 0x5FCD;
            ctx.R0 = Loads.Word(ctx.R5 + 0x18);
            NTRModern.ARM9.Memory.Write16(ctx.R0 + 0x4, (ushort)ctx.R1);

            // Restores R3–R5 and pops the return address. A target inside 0x02026846–0x020268C3
            // raises a jump error.
            uint spm6 = ctx.R13;
            ctx.R13 = spm6 + 16;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(spm6 + 0x0);
            ctx.R4 = NTRModern.ARM9.Memory.Read32(spm6 + 0x4);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(spm6 + 0x8);
            uint __pop3 = NTRModern.ARM9.Memory.Read32(spm6 + 0xC);
            NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(spm6, 4, false);
            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(__pop3, (__pop3 & 1u) != 0);
            if ((__pop3 & ~1u) != initialAddress)
            {
                if ((__pop3 & ~1u) >= 0x0202_6846 && (__pop3 & ~1u) < 0x0202_68C4) throw Recomp.JumpError("FUN_02026844", 0x0202_68B6, __pop3);
                uint __pop_ra = ctx.R14;
                Recomp.IndirectJump(ctx, __pop3);
                Recomp.TailJump(ctx, __pop_ra, initialAddress);
            }

            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__pop3 & 1u) << 5), 0xFF);
        }

    }
}
