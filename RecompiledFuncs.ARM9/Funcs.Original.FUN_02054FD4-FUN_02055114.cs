/*
 * Three ARM routines that copy data between memory blocks, working on the register file in ctx
 * with R0 as destination and R1 as source. FUN_02054FD4 copies a 0x70-byte record using four
 * counted loops and a run of single loads and stores, and leaves byte 15 of the destination
 * untouched. FUN_02055108 and FUN_02055114 each copy two bytes. Every block adds its fetch cost to
 * Scheduler.Cycles and calls HandleEvents once that reaches Scheduler.NextEvent; the labelled loop
 * heads are where a pending resume or a popped return address can re-enter FUN_02054FD4. Each
 * routine ends by comparing its return target with the entry R14 and either returns or hands off
 * through IndirectJump and TailJump.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static RecompiledFuncs.ARM9.Funcs;

using NTRModern.ARM9;

using Memory = NTRModern.ARM9.Memory;
using Scheduler = NTRModern.ARM9.Scheduler;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// On exit R0 is unchanged, R1 points 0x70 bytes past the source start, R2 holds the last
        /// halfword copied, and R3 to R5 are restored from the stack.
        /// </summary>
        public static void FUN_02054FD4(RecompContext ctx)
        {
            NoteEntry(0x02054FD4);
            // The low bit only selects ARM or Thumb state, so it is cleared to let the exit check
            // compare plain addresses.
            uint returnAddress = ctx.R14 & ~1u;
            // A pending resume jumps straight to the matching loop head and skips the push, so the
            // cursors and count already in R3 to R5 and the frame already on the stack carry the
            // loop on.
            if (HasPendingResume) {
                if (TakePendingResume(0x02054FDC)) goto resume_point_02054FDC;
                if (TakePendingResume(0x02055030)) goto resume_point_02055030;
                if (TakePendingResume(0x02055046)) goto resume_point_02055046;
                if (TakePendingResume(0x020550FA)) goto resume_point_020550FA;
            }
            Scheduler.Cycles += FetchCycles(0x02054FC0, 4, true);
            NoteBlock(ctx, 0x02054FD4);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02054FD4);
            uint stackPointer = ctx.R13;  //  push { r3-r5, r14 }
            // The four registers are stored lowest-numbered first at ascending addresses from
            // sp-16, and the pop at the end reads them back in the same layout.
            uint pushBase = stackPointer - 16u;
            Memory.Write32(pushBase, ctx.R3);
            Memory.Write32(pushBase + 4u, ctx.R4);
            Memory.Write32(pushBase + 8u, ctx.R5);
            Memory.Write32(pushBase + 12u, ctx.R14);
            Scheduler.Cycles -= SequentialSaving(pushBase, 4, true);
            ctx.R13 = stackPointer - 16u;
            // R5 is the source cursor, R4 the destination cursor and R3 the count: six halfwords
            // cover offsets 0 to 11.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R0;
            ctx.R3 = 0x6;
            // copy_halfword_loop
            resume_point_02054FDC:
            Scheduler.Cycles += FetchCycles(0x02054FC0, 2, true) + FetchCycles(0x02054FE0, 4, true);
            NoteBlock(ctx, 0x02054FDC);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02054FDC);
            ctx.R2 = Loads.Halfword(ctx.R5);
            ctx.R5 = ctx.R5 + 0x2;
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            ctx.R4 = ctx.R4 + 0x2;
            ctx.R3 = ctx.R3 - 0x1;
            // Only Z is updated, and the loop repeats until R3 reaches zero.
            ctx.Z = (ctx.R3 & 0xFFFFFFFF) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02054FDC, true);
                goto resume_point_02054FDC;
            }
            // The cursors are rebuilt from R0 and R1 instead of carried on, because the fixed
            // fields at 12 to 41 are copied by offset in between.
            Scheduler.Cycles += FetchCycles(0x02054FE0, 12, true) + FetchCycles(0x02055000, 16, true) + FetchCycles(0x02055020, 8, true);
            // Bytes 12 to 14, halfwords 16 and 18, the word at 20 and halfwords 24 to 38 follow;
            // offset 15 is never read or written.
            ctx.R2 = Memory.Read8((uint)(ctx.R1 + 12));
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R0;
            Memory.Write8((uint)(ctx.R0 + 12), (byte)ctx.R2);
            ctx.R2 = Memory.Read8((uint)(ctx.R1 + 13));
            // The second loop starts at offset 42 and, with R3 = 8, copies halfwords through
            // offset 57.
            ctx.R5 = ctx.R5 + 42;
            ctx.R4 = ctx.R4 + 42;
            Memory.Write8((uint)(ctx.R0 + 13), (byte)ctx.R2);
            ctx.R2 = Memory.Read8((uint)(ctx.R1 + 14));
            ctx.R3 = 0x8;
            Memory.Write8((uint)(ctx.R0 + 14), (byte)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 16));
            Memory.Write16((uint)(ctx.R0 + 16), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 18));
            Memory.Write16((uint)(ctx.R0 + 18), (ushort)ctx.R2);
            ctx.R2 = Loads.Word((uint)(ctx.R1 + 20));
            Memory.Write32((uint)(ctx.R0 + 20), (uint)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 24));
            Memory.Write16((uint)(ctx.R0 + 24), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 26));
            Memory.Write16((uint)(ctx.R0 + 26), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 28));
            Memory.Write16((uint)(ctx.R0 + 28), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 30));
            Memory.Write16((uint)(ctx.R0 + 30), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 32));
            Memory.Write16((uint)(ctx.R0 + 32), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 34));
            Memory.Write16((uint)(ctx.R0 + 34), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 36));
            Memory.Write16((uint)(ctx.R0 + 36), (ushort)ctx.R2);
            ctx.R2 = Loads.Halfword((uint)(ctx.R1 + 38));
            Memory.Write16((uint)(ctx.R0 + 38), (ushort)ctx.R2);
            // The load sign-extends, but only the low 16 bits are stored, so the destination gets
            // the same bits as the source.
            ctx.R2 = 0x28;
            ctx.R2 = Loads.SignedHalfword((uint)(ctx.R1 + ctx.R2));
            Memory.Write16((uint)(ctx.R0 + 40), (ushort)ctx.R2);
            // copy_halfword_loop
            resume_point_02055030:
            Scheduler.Cycles += FetchCycles(0x02055020, 6, true);
            NoteBlock(ctx, 0x02055030);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02055030);
            ctx.R2 = Loads.Halfword(ctx.R5);
            ctx.R5 = ctx.R5 + 0x2;
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            ctx.R4 = ctx.R4 + 0x2;
            ctx.R3 = ctx.R3 - 0x1;
            ctx.Z = (ctx.R3 & 0xFFFFFFFF) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02055030, true);
                goto resume_point_02055030;
            }
            Scheduler.Cycles += FetchCycles(0x02055020, 2, true) + FetchCycles(0x02055040, 3, true);
            // The third loop copies 0x12 = 18 single bytes from 0x3A, covering 0x3A to 0x4B, so
            // 0x4C continues straight on.
            ctx.R5 = ctx.R1;
            ctx.R4 = ctx.R0;
            ctx.R5 = ctx.R5 + 0x3a;
            ctx.R4 = ctx.R4 + 0x3a;
            ctx.R3 = 0x12;
            // copy_u8_loop
            resume_point_02055046:
            Scheduler.Cycles += FetchCycles(0x02055040, 6, true);
            NoteBlock(ctx, 0x02055046);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02055046);
            ctx.R2 = Memory.Read8(ctx.R5);
            ctx.R5 = ctx.R5 + 0x1;
            Memory.Write8(ctx.R4, (byte)ctx.R2);
            ctx.R4 = ctx.R4 + 0x1;
            ctx.R3 = ctx.R3 - 0x1;
            ctx.Z = (ctx.R3 & 0xFFFFFFFF) == 0;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x02055046, true);
                goto resume_point_02055046;
            }
            // For the fields at 0x4C to 0x61 each address is built in R2 and the value carried in
            // R3, since R2 cannot hold both.
            Scheduler.Cycles += FetchCycles(0x02055040, 7, true) + FetchCycles(0x02055060, 16, true) + FetchCycles(0x02055080, 16, true) + FetchCycles(0x020550A0, 16, true) + FetchCycles(0x020550C0, 16, true) + FetchCycles(0x020550E0, 13, true);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x4c;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x4c;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x4e;
            ctx.R3 = Memory.Read8(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x4e;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x4f;
            ctx.R3 = Memory.Read8(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x4f;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x50;
            ctx.R3 = Memory.Read8(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x50;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            ctx.R2 = 0x51;
            // These signed byte loads are truncated back to a byte on store, so the sign extension
            // has no effect on the copy.
            ctx.R3 = (uint)((int)(sbyte)Memory.Read8((uint)(ctx.R1 + ctx.R2)));
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x51;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            ctx.R2 = 0x52;
            ctx.R3 = (uint)((int)(sbyte)Memory.Read8((uint)(ctx.R1 + ctx.R2)));
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x52;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            ctx.R2 = 0x53;
            ctx.R3 = (uint)((int)(sbyte)Memory.Read8((uint)(ctx.R1 + ctx.R2)));
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x53;
            Memory.Write8(ctx.R2, (byte)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x54;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x54;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x56;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x56;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x58;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x58;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x5a;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x5a;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x5c;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x5c;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = ctx.R1;
            ctx.R2 = ctx.R2 + 0x5e;
            ctx.R3 = Loads.Halfword(ctx.R2);
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x5e;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R2 = 0x60;
            ctx.R3 = Loads.SignedHalfword((uint)(ctx.R1 + ctx.R2));
            ctx.R2 = ctx.R0;
            ctx.R2 = ctx.R2 + 0x60;
            // R4 becomes the destination cursor, but R1 itself is used as the source cursor, which
            // is why R1 is left advanced on exit.
            ctx.R4 = ctx.R0;
            Memory.Write16(ctx.R2, (ushort)ctx.R3);
            ctx.R1 = ctx.R1 + 0x62;
            ctx.R4 = ctx.R4 + 0x62;
            // Seven halfwords from 0x62 cover 0x62 to 0x6F, finishing the 0x70-byte record.
            ctx.R3 = 0x7;
            // copy_halfword_loop_tail
            resume_point_020550FA:
            Scheduler.Cycles += FetchCycles(0x020550E0, 3, true) + FetchCycles(0x02055100, 3, true);
            NoteBlock(ctx, 0x020550FA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020550FA);
            ctx.R2 = Loads.Halfword(ctx.R1);
            ctx.R1 = ctx.R1 + 0x2;
            Memory.Write16(ctx.R4, (ushort)ctx.R2);
            ctx.R4 = ctx.R4 + 0x2;
            // This decrement sets all four flags in the manner of an ARM subtract. For count 7:
            // remaining 6, N=0, Z=0, C=1, V=0; on the last pass 1 gives 0, so Z=1 and the loop
            // ends. Count 0x80000000 would give 0x7FFFFFFF and V=1.
            uint count = ctx.R3;
            uint remaining = count - 1u;
            ctx.N = (int)remaining < 0;
            ctx.Z = remaining == 0;
            ctx.C = count >= 1u;
            ctx.V = (int)((count ^ 1u) & (count ^ remaining)) < 0;
            ctx.R3 = remaining;
            if (!ctx.Z) {
                Scheduler.Cycles += JumpCycles(0x020550FA, true);
                goto resume_point_020550FA;
            }
            // The extra cycle is charged before the pop is carried out.
            Scheduler.Cycles += 0x1 + FetchCycles(0x02055100, 1, true);
            // R13 returns to its value on entry, and the fourth saved word becomes the branch
            // target.
            uint popBase = ctx.R13;  //  pop { r3-r5, r14 }
            ctx.R3 = Memory.Read32(popBase);
            ctx.R4 = Memory.Read32(popBase + 0x4);
            ctx.R5 = Memory.Read32(popBase + 0x8);
            uint poppedLr = Memory.Read32(popBase + 0xC);
            Scheduler.Cycles -= SequentialSaving(popBase, 4, false);
            ctx.R13 = popBase + 0x10;
            Scheduler.Cycles += JumpCycles(poppedLr, (poppedLr & 1) != 0);
            // A popped target that differs from the entry return address is routed to a matching
            // loop head if there is one.
            if ((poppedLr & ~1u) != returnAddress) {
                uint target = poppedLr & ~1u;
                if (target == 0x02054FDC) goto resume_point_02054FDC;
                if (target == 0x02055030) goto resume_point_02055030;
                if (target == 0x02055046) goto resume_point_02055046;
                if (target == 0x020550FA) goto resume_point_020550FA;
                // The unsigned subtraction accepts only 0x02054FD6 to 0x02055107; lower addresses
                // wrap to large values and fall through to the indirect jump.
                if (target - 0x02054FD6 < 0x132) throw JumpError("FUN_02054FD4", 0x02055106, poppedLr);
                uint savedLr = ctx.R14;
                // Control passes to the popped address, and TailJump then gets the R14 from before
                // that call together with the entry return address.
                IndirectJump(ctx, poppedLr);
                TailJump(ctx, savedLr, returnAddress);
            }
            // Bit 5 of CPSR, the Thumb state bit, is cleared and then set from bit 0 of R14, so
            // the caller resumes in the state its return address names.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Copies the bytes at R1 and R1+1 to R0 and R0+1, leaving the first byte in R2 and the
        /// second in R1; no stack is used and it returns through R14.
        /// </summary>
        public static void FUN_02055108(RecompContext ctx)
        {
            NoteEntry(0x02055108);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02055100, 5, true);
            NoteBlock(ctx, 0x02055108);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02055108);
            // Both bytes are read before either is written, so a destination that overlaps the
            // source, such as R0 = R1+1, still receives the original second byte.
            ctx.R2 = Memory.Read8(ctx.R1);
            ctx.R1 = Memory.Read8((uint)(ctx.R1 + 0x1));
            Memory.Write8(ctx.R0, (byte)ctx.R2);
            Memory.Write8((uint)(ctx.R0 + 0x1), (byte)ctx.R1);
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 0x1) != 0);
            if ((target & ~1u) != returnAddress) {
                // Targets from 0x0205510A to 0x02055111 lie inside this routine and have no entry
                // label, so they raise JumpError instead of jumping.
                if ((target & ~1u) - 0x0205510A < 0x8) throw JumpError("FUN_02055108", 0x02055110, target);
                uint savedLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1u) << 5, 255);
        }

        /// <summary>
        /// Runs the same two-byte copy and exit handling as FUN_02055108; only its addresses
        /// differ, and its inside-range check covers 0x02055116 to 0x0205511D.
        /// </summary>
        public static void FUN_02055114(RecompContext ctx)
        {
            NoteEntry(0x02055114);
            uint returnAddress = ctx.R14 & ~1u;
            Scheduler.Cycles += FetchCycles(0x02055100, 5, true);
            NoteBlock(ctx, 0x02055114);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x02055114);
            ctx.R2 = Memory.Read8(ctx.R1);
            ctx.R1 = Memory.Read8((uint)(ctx.R1 + 0x1));
            Memory.Write8(ctx.R0, (byte)ctx.R2);
            Memory.Write8((uint)(ctx.R0 + 0x1), (byte)ctx.R1);
            uint target = ctx.R14;
            Scheduler.Cycles += JumpCycles(target, (target & 0x1) != 0);
            if ((target & ~1u) != returnAddress) {
                if ((target & ~1u) - 0x02055116 < 0x8) throw JumpError("FUN_02055114", 0x0205511C, target);
                uint savedLr = ctx.R14;
                IndirectJump(ctx, target);
                TailJump(ctx, savedLr, returnAddress);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDF | (ctx.R14 & 1u) << 5, 255);
        }
    }
}
