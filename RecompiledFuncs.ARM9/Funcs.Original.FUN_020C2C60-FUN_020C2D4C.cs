/*
 * Four routines that each emulate one ARM Thumb routine on a shared register context. Each charges
 * fetch and memory costs to the global Cycles counter, lets the scheduler run due events, pushes
 * registers and the return address onto the emulated stack, works on a structure whose address
 * arrives in R0, and pops the frame to return. FUN_020C2CC0 and FUN_020C2D4C both call
 * FUN_020C2CF4 with the fixed base 0x021A9C84, then call FUN_02032B14 on R0+0x44, and finally
 * store a word at R0+0x90. FUN_020C2CF4 runs a 256-pass loop over 0x14-byte elements. Routines
 * that call out check at entry for a pending resume, so execution can re-enter at the label after
 * an interrupted call. On return, the popped address is compared with the entry LR: a match
 * returns to the C# caller, and anything else goes through IndirectJump and TailJump.
 */
using System;

using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // Address: 0x020c2c60
            public static void FUN_020C2C60(RecompContext ctx)
            {
                // Note
                Recomp.NoteEntry(0x020C2C60);
                // Entry return address with bit 0 cleared, so the exit check can recognise a
                // normal return whatever the Thumb bit of the popped value.
                uint helper_save_lr = (ctx.R14 & 0xFFFFFFFE);

                // Charges one cycle plus the fetch cost of the three instruction ranges in this
                // routine's single block, before the event check, so the check sees the whole
                // block's cost.
                Cycles += 0x1 + CPUTiming.FetchCycles(0x020C2C60, 0x10, true) + CPUTiming.FetchCycles(0x020C2C80, 0x10, true) + CPUTiming.FetchCycles(0x020C2CA0, 0xE, true);
                // Note
                Recomp.NoteBlock(ctx, 0x020C2C60);

                // Check for event
                if (Cycles >= NextEvent) {
                    // Events run before any of the block's body executes, so scheduled work sees
                    // the registers as they were at entry.
                    Recomp.HandleEvents(ctx, 0x020C2C60);
                }

                uint tmp_SP_backup_this_block = ctx.R13;
                uint tmp_addr;
                // Emulated push of R4, R5, R6 and LR, with four words written upward from SP-0x10.
                // The lowest address holds R4, matching the pop order at the end. SP itself only
                // moves after the writes.
                tmp_addr = (uint)(tmp_SP_backup_this_block - (uint)0x10);
                Write32((uint)(tmp_addr + 0x0), (uint)ctx.R4);
                Write32((uint)(tmp_addr + 0x4), (uint)ctx.R5);
                Write32((uint)(tmp_addr + 0x8), (uint)ctx.R6);
                Write32((uint)(tmp_addr + 0xc), (uint)ctx.R14);
                // Adjusts Cycles by the sequential-access saving CPUTiming reports for four
                // consecutive stored words.
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 4, true);
                ctx.R13 = (tmp_SP_backup_this_block - (uint)0x10);

                // R3 becomes 0x4B << 2 = 0x12C, the offset of a halfword field at R0 that the next
                // four steps edit bit by bit.
                ctx.R3 = ((uint)0x4b);
                ctx.R3 = (ctx.R3 << (int)2);

                // Read-modify-write chain on R0+0x12C: clear 0x10, clear 0x2, set 0x20, clear 0x8,
                // each step re-reading memory. Example: 0x001A becomes 0x000A, then 0x0008, then
                // 0x0028, and ends as 0x0020.
                ctx.R4 = Halfword((uint)(ctx.R0 + ctx.R3));
                ctx.R2 = ((uint)0x10);
                // R5 starts as 0x20, used first as the bit to set and later, after adding 0xE0, as
                // the offset 0x100.
                ctx.R5 = ((uint)0x20);
                ctx.R4 = ((ctx.R4 & ~ctx.R2));
                Write16((uint)(ctx.R0 + ctx.R3), (ushort)(ctx.R4));

                ctx.R4 = Halfword((uint)(ctx.R0 + ctx.R3));
                ctx.R2 = ((uint)0x2);
                // R6 holds zero for the store to R0+0x130 below.
                ctx.R6 = ((uint)0x0);
                ctx.R4 = ((ctx.R4 & ~ctx.R2));
                Write16((uint)(ctx.R0 + ctx.R3), (ushort)(ctx.R4));

                ctx.R2 = Halfword((uint)(ctx.R0 + ctx.R3));
                ctx.R2 = ((ctx.R2 | ctx.R5));
                Write16((uint)(ctx.R0 + ctx.R3), (ushort)(ctx.R2));

                ctx.R4 = Halfword((uint)(ctx.R0 + ctx.R3));
                ctx.R2 = ((uint)0x8);
                // R5 becomes 0x20 + 0xE0 = 0x100, the offset of the word updated further down.
                ctx.R5 = ((ctx.R5 + (uint)0xe0));
                ctx.R4 = ((ctx.R4 & ~ctx.R2));
                Write16((uint)(ctx.R0 + ctx.R3), (ushort)(ctx.R4));

                // R4 = 0x12C + 4 = 0x130. That halfword is zeroed, then read back and copied to
                // R0+0x12E, so 0x12E receives whatever the read returns after the write.
                ctx.R4 = ((ctx.R3 + (uint)0x4));
                Write16((uint)(ctx.R0 + ctx.R4), (ushort)(ctx.R6));

                ctx.R4 = Halfword((uint)(ctx.R0 + ctx.R4));
                ctx.R3 = ((ctx.R3 + (uint)0x2));
                Write16((uint)(ctx.R0 + ctx.R3), (ushort)(ctx.R4));

                // Reads the word at R0+0x100, sets bit 0x40 and writes it back to the same
                // address, since R3 = 0x40 + 0xC0 = 0x100. R4 keeps 0x40 for the sum below.
                ctx.R3 = Word((uint)(ctx.R0 + ctx.R5));
                ctx.R4 = ((uint)0x40);
                ctx.R5 = ((uint)ctx.R3);
                ctx.R3 = ((uint)0x40);
                ctx.R5 = ((ctx.R5 | ctx.R4));
                ctx.R3 = ((ctx.R3 + (uint)0xc0));
                Write32((uint)(ctx.R0 + ctx.R3), (uint)(ctx.R5));

                // The low 16 bits of the second argument R1 go to R0+0x22, then constants 8 and
                // 0xF go to R0+0x18 and R0+0x1A.
                Write16((uint)(ctx.R0 + (uint)0x22), (ushort)(ctx.R1));
                ctx.R1 = ((uint)0x8);
                Write16((uint)(ctx.R0 + (uint)0x18), (ushort)(ctx.R1));
                ctx.R1 = ((uint)0xf);
                Write16((uint)(ctx.R0 + (uint)0x1a), (ushort)(ctx.R1));

                // The halfword at R0+0x1E is fetched now and has bit 0x8 cleared after the store
                // to R0+0x20.
                ctx.R1 = Halfword((uint)(ctx.R0 + (uint)0x1e));
                uint tmp_ValueBefore_0;
                tmp_ValueBefore_0 = ctx.R4;
                uint tmp_ValueAdded_0;
                tmp_ValueAdded_0 = (uint)0xc1;
                uint tmp_ValueAfter_0;
                // R4 = 0x40 + 0xC1 = 0x101, stored at R0+0x20. C and V are set as an add would set
                // them, and with R4 fixed at 0x40 both come out false.
                tmp_ValueAfter_0 = (tmp_ValueBefore_0 + tmp_ValueAdded_0);
                ctx.C = (tmp_ValueAfter_0 < tmp_ValueBefore_0);
                ctx.V = ((int)(((tmp_ValueBefore_0 ^ tmp_ValueAfter_0) & (tmp_ValueAdded_0 ^ tmp_ValueAfter_0))) < 0);
                ctx.R4 = ((tmp_ValueAfter_0));
                Write16((uint)(ctx.R0 + (uint)0x20), (ushort)(ctx.R4));

                uint tmp_ValueAfter_1;
                // Clears bit 0x8 (R2 still holds 8) in the halfword from R0+0x1E. N and Z follow
                // the result before it is written back.
                tmp_ValueAfter_1 = ((ctx.R1 & ~ctx.R2));
                ctx.N = ((int)((tmp_ValueAfter_1)) < 0);
                ctx.Z = (((tmp_ValueAfter_1)) == 0);
                ctx.R1 = ((tmp_ValueAfter_1));
                Write16((uint)(ctx.R0 + (uint)0x1e), (ushort)(ctx.R1));
                // Charges the literal-pool word read that supplies 0x83A9, which is stored at
                // R0+0x1C.
                Cycles += CPUTiming.ReadWordCycles(0x020C2CBC);
                ctx.R1 = ((uint)0x83a9);
                Write16((uint)(ctx.R0 + (uint)0x1c), (ushort)(ctx.R1));

                // Pops R4-R6 and the return address from the entry frame, then releases its 0x10
                // bytes.
                tmp_addr = (uint)ctx.R13;
                ctx.R4 = Read32((uint)tmp_addr);
                ctx.R5 = Read32((uint)(tmp_addr + 0x4));
                ctx.R6 = Read32((uint)(tmp_addr + 0x8));
                uint TmpPC = Read32((uint)(tmp_addr + 0xc));
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 4, false);
                ctx.R13 = (tmp_addr + (uint)0x10);
                Cycles += CPUTiming.JumpCycles(TmpPC, (TmpPC & 0x1) == 1);

                // If the popped target with bit 0 cleared equals the entry LR, the routine simply
                // returns. Otherwise, unsigned subtraction makes any target from 0x020C2C62 to
                // 0x020C2CBF, inside this routine, raise a jump error. Every other target is
                // dispatched by IndirectJump, followed by TailJump with the current LR.
                if ((TmpPC & ~1u) != helper_save_lr) {
                    if ((TmpPC & ~1u) - 0x020C2C62 < 0x5E) {
                        throw Recomp.JumpError("FUN_020C2C60", 0x020C2CBA, TmpPC);
                    }

                    // Do it normally
                    uint old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, TmpPC);
                    Recomp.TailJump(ctx, old_lr, helper_save_lr);
                }
                // Copies bit 0 of R14 into CPSR bit 5, the Thumb state bit, through WriteCPSR with
                // mask 0xFF.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((uint)(ctx.R14 & 1) << 5), 0xFF);
            }

            // Address: 0x020c2cc0
            public static void FUN_020C2CC0(RecompContext ctx)
            {
                // Note
                Recomp.NoteEntry(0x020C2CC0);
                uint helper_save_lr = (ctx.R14 & 0xFFFFFFFE);

                // On a resume, jumps straight past the call whose return address matches. This
                // skips entry cycle accounting and the push, because that frame is still on the
                // emulated stack. Only 0x020C2CDC and 0x020C2CE8 are recognised here.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C2CDC)) goto resume_0;
                    if (Recomp.TakePendingResume(0x020C2CE8)) goto resume_1;
                }
                Cycles += 0x1 + CPUTiming.FetchCycles(0x020C2CC0, 0xE, true);
                // Note
                Recomp.NoteBlock(ctx, 0x020C2CC0);

                // Check for event
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C2CC0);
                }

                uint tmp_SP_backup_this_block = ctx.R13;
                uint tmp_addr;
                // Pushes R1-R5 and LR, six words and 0x18 bytes. The R1, R2 and R3 slots at SP+0,
                // SP+4 and SP+8 are then overwritten by a 12-byte copy, so the final pop restores
                // R1-R3 from the copied words rather than their entry values.
                tmp_addr = (uint)(tmp_SP_backup_this_block - (uint)0x18);
                Write32((uint)(tmp_addr + 0x0), (uint)ctx.R1);
                Write32((uint)(tmp_addr + 0x4), (uint)ctx.R2);
                Write32((uint)(tmp_addr + 0x8), (uint)ctx.R3);
                Write32((uint)(tmp_addr + 0xc), (uint)ctx.R4);
                Write32((uint)(tmp_addr + 0x10), (uint)ctx.R5);
                Write32((uint)(tmp_addr + 0x14), (uint)ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 6, true);
                ctx.R13 = (tmp_SP_backup_this_block - (uint)0x18);

                // R4 keeps the structure pointer from R0 for the whole routine. R5 = R4+0x74 is
                // the source of the copy.
                ctx.R4 = ((uint)ctx.R0);
                ctx.R5 = ((uint)ctx.R4);
                ctx.R5 = ((ctx.R5 + (uint)0x74));

                // Load-multiple with writeback: the words at R4+0x74 and R4+0x78 are read and R5
                // advances by 8 to R4+0x7C.
                tmp_addr = (uint)ctx.R5;
                ctx.R0 = Read32((uint)tmp_addr);
                ctx.R1 = Read32((uint)(tmp_addr + 0x4));
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 2, false);
                ctx.R5 = ((tmp_addr + (uint)0x8));
                ctx.R3 = ctx.R13;
                ctx.R2 = ((uint)ctx.R3);

                // Store-multiple to SP+0 and SP+4 with R3 advancing to SP+8. Together with the
                // word from R4+0x7C stored next, this copies R4+0x74..0x7F into the frame.
                tmp_addr = (uint)ctx.R3;
                Write32((uint)(tmp_addr + 0x0), (uint)ctx.R0);
                Write32((uint)(tmp_addr + 0x4), (uint)ctx.R1);
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 2, true);
                ctx.R3 = ((tmp_addr + (uint)0x8));
                ctx.R0 = Word((uint)(ctx.R5 + (uint)0x0));

                uint tmp_ValueBefore;
                // R1 = R2 = SP, the address of the copied 12 bytes, with flags set as for adding
                // zero: N and Z from the pointer, C and V false.
                tmp_ValueBefore = ctx.R2;
                uint tmp_ValueAdded;
                tmp_ValueAdded = (uint)0x0;
                uint tmp_ValueAfter;
                tmp_ValueAfter = (tmp_ValueBefore + tmp_ValueAdded);
                ctx.N = ((int)((tmp_ValueAfter)) < 0);
                ctx.Z = (((tmp_ValueAfter)) == 0);
                ctx.C = (tmp_ValueAfter < tmp_ValueBefore);
                ctx.V = ((int)(((tmp_ValueBefore ^ tmp_ValueAfter) & (tmp_ValueAdded ^ tmp_ValueAfter))) < 0);
                ctx.R1 = ((tmp_ValueAfter));

                Write32((uint)(ctx.R3 + (uint)0x0), (uint)(ctx.R0));
                Cycles += CPUTiming.ReadWordCycles(0x020C2CF0);
                // First argument is the fixed address 0x021A9C84, and R1 points at the frame copy.
                // FUN_020C2CF4 keeps that R1 as the value it hands to FUN_02029164 on every pass.
                ctx.R0 = ((uint)0x021A9C84);
                Cycles += CPUTiming.JumpCycles(0x020C2CF4, true);
                // LR gets the return address with bit 0 set for Thumb. PushActiveCall records the
                // call site, and after the call, if unwinding is active and TryResumeAt declines
                // this address, the routine returns at once, leaving its frame on the emulated
                // stack.
                ctx.R14 = 0x020C2CDD;
                Recomp.PushActiveCall(0x020C2CDC);
                Funcs.FUN_020C2CF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2CDC)) return;
resume_0:
                Cycles += CPUTiming.FetchCycles(0x020C2CC0, 0x2, true) + CPUTiming.FetchCycles(0x020C2CE0, 0x4, true);
                // Arguments for FUN_02032B14: R0 = R4+0x44, R1 = 0, R2 = 0. The zero move clears N
                // and sets Z.
                ctx.R0 = ctx.R4;
                uint tmp_ValueBefore_0;
                tmp_ValueBefore_0 = ctx.R0;
                uint tmp_ValueAdded_0;
                tmp_ValueAdded_0 = (uint)0x44;
                uint tmp_ValueAfter_0;
                tmp_ValueAfter_0 = (tmp_ValueBefore_0 + tmp_ValueAdded_0);
                ctx.C = (tmp_ValueAfter_0 < tmp_ValueBefore_0);
                ctx.V = ((int)(((tmp_ValueBefore_0 ^ tmp_ValueAfter_0) & (tmp_ValueAdded_0 ^ tmp_ValueAfter_0))) < 0);
                ctx.R0 = ((tmp_ValueAfter_0));
                ctx.R1 = ((uint)0x0);
                uint tmp_ValueAfter_1;
                tmp_ValueAfter_1 = ((uint)0x0);
                ctx.N = ((int)((tmp_ValueAfter_1)) < 0);
                ctx.Z = (((tmp_ValueAfter_1)) == 0);
                ctx.R2 = ((tmp_ValueAfter_1));
                Cycles += CPUTiming.JumpCycles(0x02032B14, true);
                ctx.R14 = 0x020C2CE9;
                Recomp.PushActiveCall(0x020C2CE8);
                Funcs.FUN_02032B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2CE8)) return;
resume_1:
                Cycles += 0x1 + CPUTiming.FetchCycles(0x020C2CE0, 0x4, true);
                // Reads the word at SP+4, which held the copy of R4+0x78 before the calls, and
                // stores it at R4+0x90.
                ctx.R0 = Word(ctx.R13 + 0x4);
                uint tmp_ValueBefore_1;
                tmp_ValueBefore_1 = ctx.R4;
                uint tmp_ValueAdded_1;
                tmp_ValueAdded_1 = (uint)0x90;
                uint tmp_ValueAfter_2;
                tmp_ValueAfter_2 = (tmp_ValueBefore_1 + tmp_ValueAdded_1);
                ctx.N = ((int)((tmp_ValueAfter_2)) < 0);
                ctx.Z = (((tmp_ValueAfter_2)) == 0);
                ctx.C = (tmp_ValueAfter_2 < tmp_ValueBefore_1);
                ctx.V = ((int)(((tmp_ValueBefore_1 ^ tmp_ValueAfter_2) & (tmp_ValueAdded_1 ^ tmp_ValueAfter_2))) < 0);
                ctx.R4 = ((tmp_ValueAfter_2));

                Write32((uint)(ctx.R4 + (uint)0x0), (uint)(ctx.R0));
                // Pops R1-R5 and the return address, then releases 0x18 bytes.
                tmp_addr = (uint)ctx.R13;
                ctx.R1 = Read32((uint)tmp_addr);
                ctx.R2 = Read32((uint)(tmp_addr + 0x4));
                ctx.R3 = Read32((uint)(tmp_addr + 0x8));
                ctx.R4 = Read32((uint)(tmp_addr + 0xc));
                ctx.R5 = Read32((uint)(tmp_addr + 0x10));
                uint TmpPC = Read32((uint)(tmp_addr + 0x14));
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 6, false);
                ctx.R13 = (tmp_addr + (uint)0x18);
                Cycles += CPUTiming.JumpCycles(TmpPC, (TmpPC & 0x1) == 1);

                // Same exit rule as above, with this routine's own range 0x020C2CC2 to 0x020C2CF3
                // treated as an error.
                if ((TmpPC & ~1u) != helper_save_lr) {
                    if ((TmpPC & ~1u) - 0x020C2CC2 < 0x32) {
                        throw Recomp.JumpError("FUN_020C2CC0", 0x020C2CEE, TmpPC);
                    }

                    // Do it normally
                    uint old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, TmpPC);
                    Recomp.TailJump(ctx, old_lr, helper_save_lr);
                }
                // Here the Thumb bit comes from bit 0 of the popped target.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((uint)(TmpPC & 1) << 5), 0xFF);
            }

            // Address: 0x020c2cf4
            public static void FUN_020C2CF4(RecompContext ctx)
            {
                // Note
                Recomp.NoteEntry(0x020C2CF4);
                uint helper_save_lr = (ctx.R14 & 0xFFFFFFFE);

                // 0x020C2D10 is the loop head and 0x020C2D36 follows the call inside the loop.
                // Resuming at either one re-enters the loop using the counter and locals still
                // held in the emulated frame and registers.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C2D10)) goto resume_0;
                    if (Recomp.TakePendingResume(0x020C2D36)) goto resume_1;
                }
                Cycles += CPUTiming.FetchCycles(0x020C2CE0, 0x6, true) + CPUTiming.FetchCycles(0x020C2D00, 0x8, true);
                // Note
                Recomp.NoteBlock(ctx, 0x020C2CF4);

                // Check for event
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C2CF4);
                }

                uint tmp_SP_backup_this_block = ctx.R13;
                uint tmp_addr;
                // Pushes R3-R7 and LR, 0x18 bytes.
                tmp_addr = (uint)(tmp_SP_backup_this_block - (uint)0x18);
                Write32((uint)(tmp_addr + 0x0), (uint)ctx.R3);
                Write32((uint)(tmp_addr + 0x4), (uint)ctx.R4);
                Write32((uint)(tmp_addr + 0x8), (uint)ctx.R5);
                Write32((uint)(tmp_addr + 0xc), (uint)ctx.R6);
                Write32((uint)(tmp_addr + 0x10), (uint)ctx.R7);
                Write32((uint)(tmp_addr + 0x14), (uint)ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 6, true);
                ctx.R13 = (tmp_SP_backup_this_block - (uint)0x18);

                // Reserves four more local words. SP+0 holds the current element pointer, SP+4
                // holds base+8, SP+8 holds mask 2 and SP+12 holds mask 1. SP+4 is written twice,
                // and base+8 is the value that stays.
                ctx.R13 = ((uint)ctx.R13 - (uint)0x10);
                // R6 = base (the first argument), R7 = second argument, R5 = loop counter starting
                // at 0, and R4 = base+6.
                ctx.R6 = ((uint)ctx.R0);
                Write32((uint)(ctx.R13 + 0x4), (uint)(ctx.R0));
                ctx.R0 = ((ctx.R0 + (uint)0x8));
                Write32((uint)(ctx.R13 + 0x4), (uint)(ctx.R0));
                ctx.R0 = ((uint)0x1);
                ctx.R5 = ((uint)0x0);
                Write32((uint)(ctx.R13 + 0xc), (uint)(ctx.R0));
                ctx.R0 = ((uint)0x2);
                ctx.R7 = ((uint)ctx.R1);
                // Zeroes the halfword at base+0 once, before the loop.
                Write16((uint)(ctx.R6), (ushort)(ctx.R5));
                ctx.R4 = ctx.R6;
                ctx.R4 = ((ctx.R4 + (uint)0x6));
                Write32((uint)(ctx.R13 + 0x8), (uint)(ctx.R0));
resume_0:
                Cycles += CPUTiming.FetchCycles(0x020C2D00, 0x8, true) + CPUTiming.FetchCycles(0x020C2D20, 0xB, true);
                Recomp.NoteBlock(ctx, 0x020C2D10);

                // Check for event
                if (Cycles >= NextEvent) {
                    // The event check repeats on every pass, so the scheduler can run during the
                    // 256 iterations.
                    Recomp.HandleEvents(ctx, 0x020C2D10);
                }

                // R0 = R5 * 0x14 is the element offset and R1 = base + offset. The halfword at
                // element+4 is zeroed, and the element address is saved at SP+0 so it survives the
                // call.
                ctx.R0 = ((uint)0x14);
                ctx.R0 = (ctx.R5 * ctx.R0);
                ctx.R0 = ((ctx.R0));
                ctx.R1 = ctx.R6 + ctx.R0;
                ctx.R2 = ((uint)0x0);
                Write16((uint)(ctx.R1 + 0x4), (ushort)(ctx.R2));

                Write32((uint)(ctx.R13 + 0x0), (uint)(ctx.R1));
                // The halfword at element+6 has bit 1 cleared and then bit 2 cleared, with masks
                // reloaded from SP+12 and SP+8 and a separate read and write each time.
                ctx.R2 = Halfword((uint)(ctx.R4 + ctx.R0));
                ctx.R1 = Word((uint)(ctx.R13 + 0xc));
                ctx.R2 = ((ctx.R2 & ~ctx.R1));
                Write16((uint)(ctx.R4 + ctx.R0), (ushort)(ctx.R2));

                ctx.R2 = Halfword((uint)(ctx.R4 + ctx.R0));
                ctx.R1 = Word((uint)(ctx.R13 + 0x8));
                ctx.R2 = ((ctx.R2 & ~ctx.R1));
                ctx.R1 = Word((uint)(ctx.R13 + 0x4));
                Write16((uint)(ctx.R4 + ctx.R0), (ushort)(ctx.R2));
                // R0 = (base+8) + offset = element+8. R1 = the saved second argument, with flags
                // set as for adding zero, for the call to FUN_02029164.
                ctx.R0 = ((ctx.R1 + ctx.R0));
                uint tmp_ValueBefore_0;
                tmp_ValueBefore_0 = ctx.R7;
                uint tmp_ValueAdded_0;
                tmp_ValueAdded_0 = (uint)0x0;
                uint tmp_ValueAfter_0;
                tmp_ValueAfter_0 = (tmp_ValueBefore_0 + tmp_ValueAdded_0);
                ctx.N = ((int)((tmp_ValueAfter_0)) < 0);
                ctx.Z = (((tmp_ValueAfter_0)) == 0);
                ctx.C = (tmp_ValueAfter_0 < tmp_ValueBefore_0);
                ctx.V = ((int)(((tmp_ValueBefore_0 ^ tmp_ValueAfter_0) & (tmp_ValueAdded_0 ^ tmp_ValueAfter_0))) < 0);
                ctx.R1 = ((tmp_ValueAfter_0));
                Cycles += CPUTiming.JumpCycles(0x02029164, false);
                ctx.R14 = 0x020C2D37;
                Recomp.PushActiveCall(0x020C2D36);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2D36)) return;
resume_1:
                Cycles += CPUTiming.FetchCycles(0x020C2D20, 0x5, true) + CPUTiming.FetchCycles(0x020C2D40, 0x3, true);
                // After the call, the word at R7+4 is stored at element+0x14, the same address as
                // the next element's first word. The element pointer is reloaded from SP+0 because
                // R0 was used for the call.
                ctx.R1 = Word(ctx.R7 + 0x4);
                ctx.R0 = Word((uint)(ctx.R13 + 0x0));
                ctx.R5 = ((ctx.R5 + (uint)0x1));

                Write32((uint)(ctx.R0 + (uint)0x14), (uint)(ctx.R1));
                // Compares the incremented counter with 0x100 (1 << 8) as a signed subtraction. N
                // != V means R5 < 0x100, so the loop repeats. After pass 255, R5 = 0x100 gives N =
                // V = false and the loop ends.
                ctx.R0 = ((uint)0x1);
                ctx.R0 = ((ctx.R0 << (int)8));
                uint tmp_ValueBefore_1;
                tmp_ValueBefore_1 = ctx.R5;
                uint tmp_ValueAdded_1;
                tmp_ValueAdded_1 = ctx.R0;
                uint tmp_ValueAfter_1;
                tmp_ValueAfter_1 = (tmp_ValueBefore_1 - tmp_ValueAdded_1);
                ctx.N = ((int)((tmp_ValueAfter_1)) < 0);
                ctx.Z = (((tmp_ValueAfter_1)) == 0);
                ctx.C = (tmp_ValueBefore_1 >= tmp_ValueAdded_1);
                ctx.V = ((int)(((tmp_ValueBefore_1 ^ tmp_ValueAdded_1) & (tmp_ValueBefore_1 ^ tmp_ValueAfter_1))) < 0);
                if (ctx.N != ctx.V) {
                    Cycles += CPUTiming.JumpCycles(0x020C2D10, true);
                    goto resume_0;
                }
                Cycles += 0x1 + CPUTiming.FetchCycles(0x020C2D40, 0x2, true);
                // Frees the four local words before popping R3-R7 and the return address.
                ctx.R13 = (ctx.R13 + (uint)0x10);

                tmp_addr = (uint)ctx.R13;
                ctx.R3 = Read32((uint)tmp_addr);
                ctx.R4 = Read32((uint)(tmp_addr + 0x4));
                ctx.R5 = Read32((uint)(tmp_addr + 0x8));
                ctx.R6 = Read32((uint)(tmp_addr + 0xc));
                ctx.R7 = Read32((uint)(tmp_addr + 0x10));
                uint TmpPC = Read32((uint)(tmp_addr + 0x14));
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 6, false);
                ctx.R13 = (tmp_addr + (uint)0x18);
                Cycles += CPUTiming.JumpCycles(TmpPC, (TmpPC & 0x1) == 1);

                // A popped target equal to the loop head continues the loop as a plain jump. Other
                // targets from 0x020C2CF6 to 0x020C2D49 raise a jump error.
                if ((TmpPC & ~1u) != helper_save_lr) {
                    if ((TmpPC & ~1u) == 0x020C2D10) {
                        goto resume_0;
                    }
                    if ((TmpPC & ~1u) - 0x020C2CF6 < 0x54) {
                        throw Recomp.JumpError("FUN_020C2CF4", 0x020C2D48, TmpPC);
                    }

                    // Do it normally
                    uint old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, TmpPC);
                    Recomp.TailJump(ctx, old_lr, helper_save_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((uint)(TmpPC & 1) << 5), 0xFF);
            }

            // Address: 0x020c2d4c
            public static void FUN_020C2D4C(RecompContext ctx)
            {
                // Note
                Recomp.NoteEntry(0x020C2D4C);
                uint helper_save_lr = (ctx.R14 & 0xFFFFFFFE);

                // Three resume points, one after each of the three calls below.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x020C2D58)) goto resume_0;
                    if (Recomp.TakePendingResume(0x020C2D60)) goto resume_1;
                    if (Recomp.TakePendingResume(0x020C2D6C)) goto resume_2;
                }
                Cycles += CPUTiming.FetchCycles(0x020C2D40, 0x6, true);
                // Note
                Recomp.NoteBlock(ctx, 0x020C2D4C);

                // Check for event
                if (Cycles >= NextEvent) {
                    Recomp.HandleEvents(ctx, 0x020C2D4C);
                }

                uint tmp_SP_backup_this_block = ctx.R13;
                uint tmp_addr;
                // Pushes R3, R4, R5 and LR, 0x10 bytes.
                tmp_addr = (uint)(tmp_SP_backup_this_block - (uint)0x10);
                Write32((uint)(tmp_addr + 0x0), (uint)ctx.R3);
                Write32((uint)(tmp_addr + 0x4), (uint)ctx.R4);
                Write32((uint)(tmp_addr + 0x8), (uint)ctx.R5);
                Write32((uint)(tmp_addr + 0xc), (uint)ctx.R14);
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 4, true);
                ctx.R13 = (tmp_SP_backup_this_block - (uint)0x10);

                // Double indirection: R2 = the word at R0, then the word at R2+0x18, which is
                // called as code. R5 keeps R0, and R4 = R1 with flags set as for adding zero.
                ctx.R2 = Word((uint)ctx.R0 + 0x0);
                ctx.R5 = ((uint)ctx.R0);
                ctx.R2 = Word((uint)ctx.R2 + 0x18);
                uint tmp_ValueBefore_0;
                tmp_ValueBefore_0 = ctx.R1;
                uint tmp_ValueAdded_0;
                tmp_ValueAdded_0 = (uint)0x0;
                uint tmp_ValueAfter_0;
                tmp_ValueAfter_0 = (tmp_ValueBefore_0 + tmp_ValueAdded_0);
                ctx.N = ((int)((tmp_ValueAfter_0)) < 0);
                ctx.Z = (((tmp_ValueAfter_0)) == 0);
                ctx.C = (tmp_ValueAfter_0 < tmp_ValueBefore_0);
                ctx.V = ((int)(((tmp_ValueBefore_0 ^ tmp_ValueAfter_0) & (tmp_ValueAdded_0 ^ tmp_ValueAfter_0))) < 0);
                ctx.R4 = ((tmp_ValueAfter_0));
                // Bit 0 of the fetched target selects Thumb timing in JumpCycles, and LookupFunc
                // resolves the target at run time. This call has no PushActiveCall/PopActiveCall
                // around it, yet the unwinding check still uses 0x020C2D58.
                uint TmpPC = (ctx.R2);
                ctx.R14 = 0x020C2D59;
                Cycles += CPUTiming.JumpCycles(TmpPC, (TmpPC & 0x1) == 1);
                ctx.R14 = 0x020C2D59;
                Recomp.LookupFunc(TmpPC).Invoke(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2D58)) return;
resume_0:
                Cycles += CPUTiming.FetchCycles(0x020C2D40, 0x4, true);
                Cycles += CPUTiming.ReadWordCycles(0x020C2D74);
                // Both constants come from literal-pool words. FUN_020C2CF4 therefore runs its
                // 256-pass loop on the same base as in FUN_020C2CC0, with 0x020F8FC4 as its second
                // argument.
                ctx.R0 = ((uint)0x021A9C84);
                Cycles += CPUTiming.ReadWordCycles(0x020C2D78);
                ctx.R1 = ((uint)0x020F8FC4);
                Cycles += CPUTiming.JumpCycles(0x020C2CF4, true);
                ctx.R14 = 0x020C2D61;
                Recomp.PushActiveCall(0x020C2D60);
                Funcs.FUN_020C2CF4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2D60)) return;
resume_1:
                Cycles += CPUTiming.FetchCycles(0x020C2D60, 0x6, true);
                // Same FUN_02032B14 call shape as in FUN_020C2CC0: R0 = R5+0x44 with R1 and R2
                // zero.
                ctx.R0 = ((ctx.R5));
                uint tmp_ValueBefore_1;
                tmp_ValueBefore_1 = ctx.R0;
                uint tmp_ValueAdded_1;
                tmp_ValueAdded_1 = (uint)0x44;
                uint tmp_ValueAfter_1;
                tmp_ValueAfter_1 = (tmp_ValueBefore_1 + tmp_ValueAdded_1);
                ctx.C = (tmp_ValueAfter_1 < tmp_ValueBefore_1);
                ctx.V = ((int)(((tmp_ValueBefore_1 ^ tmp_ValueAfter_1) & (tmp_ValueAdded_1 ^ tmp_ValueAfter_1))) < 0);
                ctx.R0 = ((tmp_ValueAfter_1));
                ctx.R1 = ((uint)0x0);
                uint tmp_ValueAfter_2;
                tmp_ValueAfter_2 = ((uint)0x0);
                ctx.N = ((int)((tmp_ValueAfter_2)) < 0);
                ctx.Z = (((tmp_ValueAfter_2)) == 0);
                ctx.R2 = ((tmp_ValueAfter_2));
                Cycles += CPUTiming.JumpCycles(0x02032B14, true);
                ctx.R14 = 0x020C2D6D;
                Recomp.PushActiveCall(0x020C2D6C);
                Funcs.FUN_02032B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020C2D6C)) return;
resume_2:
                Cycles += 0x1 + CPUTiming.FetchCycles(0x020C2D60, 0x4, true);
                // Stores the word at R4+4, taken from this routine's second argument, at R5+0x90,
                // the same destination offset that FUN_020C2CC0 fills from its frame copy.
                ctx.R0 = Word(ctx.R4 + 0x4);
                uint tmp_ValueBefore_2;
                tmp_ValueBefore_2 = ctx.R5;
                uint tmp_ValueAdded_2;
                tmp_ValueAdded_2 = (uint)0x90;
                uint tmp_ValueAfter_3;
                tmp_ValueAfter_3 = (tmp_ValueBefore_2 + tmp_ValueAdded_2);
                ctx.N = ((int)((tmp_ValueAfter_3)) < 0);
                ctx.Z = (((tmp_ValueAfter_3)) == 0);
                ctx.C = (tmp_ValueAfter_3 < tmp_ValueBefore_2);
                ctx.V = ((int)(((tmp_ValueBefore_2 ^ tmp_ValueAfter_3) & (tmp_ValueAdded_2 ^ tmp_ValueAfter_3))) < 0);
                ctx.R5 = ((tmp_ValueAfter_3));

                Write32((uint)(ctx.R5 + (uint)0x0), (uint)(ctx.R0));
                // Pops R3-R5 and the return address, then releases 0x10 bytes.
                tmp_addr = (uint)ctx.R13;
                ctx.R3 = Read32((uint)tmp_addr);
                ctx.R4 = Read32((uint)(tmp_addr + 0x4));
                ctx.R5 = Read32((uint)(tmp_addr + 0x8));
                TmpPC = Read32((uint)(tmp_addr + 0xc));
                Cycles -= CPUTiming.SequentialSaving(tmp_addr, 4, false);
                ctx.R13 = (tmp_addr + (uint)0x10);
                Cycles += CPUTiming.JumpCycles(TmpPC, (TmpPC & 0x1) == 1);

                // A popped target of 0x020C2D58 continues after the indirect call. Other targets
                // from 0x020C2D4E to 0x020C2D7B raise a jump error.
                if ((TmpPC & ~1u) != helper_save_lr) {
                    if ((TmpPC & ~1u) == 0x020C2D58) {
                        goto resume_0;
                    }
                    if ((TmpPC & ~1u) - 0x020C2D4E < 0x2E) {
                        throw Recomp.JumpError("FUN_020C2D4C", 0x020C2D72, TmpPC);
                    }

                    // Do it normally
                    uint old_lr = ctx.R14;
                    Recomp.IndirectJump(ctx, TmpPC);
                    Recomp.TailJump(ctx, old_lr, helper_save_lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((uint)(TmpPC & 1) << 5), 0xFF);
            }
        }
    }
}
