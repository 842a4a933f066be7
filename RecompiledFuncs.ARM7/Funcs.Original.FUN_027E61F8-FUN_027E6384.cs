/*
 * Four ARM7 routines run against one shared register context. Each saves registers on the emulated
 * stack and takes a pointer in R0 from FUN_038050B8. It fills halfwords there, starting with a
 * constant (24, 25, 26 or 27), then passes that pointer, still in R0, to FUN_0380506C before
 * restoring registers and returning through the saved R14. FUN_027E61F8 and FUN_027E62F0 first
 * build data in a stack buffer through other calls, and that data decides the later halfwords.
 * Each call is bracketed by PushActiveCall and PopActiveCall. If the callee is unwinding, the
 * routine returns unless TryResumeAt accepts that call's return address. On a later entry with a
 * pending resume, the routine jumps straight to the matching label and skips everything before it.
 */
namespace RecompiledFuncs.ARM7;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Copies fields of the structure at R0 into offset 232 onward of a block found through the
        /// pointer at 0x027E62E8. It then builds data in a 640-byte stack buffer and writes 24,
        /// plus a flag and value pair taken from that data, to the FUN_038050B8 result.
        /// </summary>
        public static void FUN_027E61F8(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E61F8);
            // _exitAddr is the caller's return address with bit 0 cleared. The epilogue compares
            // the popped R14 against it to tell a normal return from a redirected one.
            uint _exitAddr = ctx.R14 & 0xFFFFFFFE;
            // Each resume key is the return address of one call below. A match jumps past the
            // prologue and earlier steps, so R4, R5 and R13 must already hold the values they had
            // at that call.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E6280))
                    goto _RESUME_0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E629C))
                    goto _RESUME_1;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E62A4))
                    goto _RESUME_2;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E62DC))
                    goto _RESUME_3;
            }
            // The fixed charge for this first block is added before events are checked.
            // HandleEvents runs only once the running count reaches NextEvent, and before any
            // memory is touched.
            NTRModern.ARM7.Scheduler.Cycles += 276;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E61F8);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E61F8);
            // Pushes R3, R4, R5 and R14 as four words, lowest address first. The epilogue reads
            // them back in the same order once the 640-byte buffer is released.
            var tmp_0 = ctx.R13;
            var tmp_1 = (ctx.R13 - 16);
            NTRModern.ARM7.Memory.Write32(tmp_1, ctx.R3);
            NTRModern.ARM7.Memory.Write32(tmp_1 + 4, ctx.R4);
            NTRModern.ARM7.Memory.Write32(tmp_1 + 8, ctx.R5);
            NTRModern.ARM7.Memory.Write32(tmp_1 + 12, ctx.R14);
            // SequentialSaving for the four-word block at tmp_1 is taken back off the count
            // already charged for this block.
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_1, 4);
            ctx.R13 = (ctx.R13 - 16);
            // Reserves 640 bytes below the saved registers. R4 takes the buffer base for
            // FUN_027E12F0, and R13 + 128 is later the first argument for FUN_027E36B8.
            ctx.R13 -= 640;
            // R5 becomes the word at offset 1360 of the pointer stored at 0x027E62E8. Every copy
            // below writes into that block.
            ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E62E8);
            ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 4);
            ctx.R5 = LibRecomp.ARM7.Loads.Word(ctx.R1 + 1360);
            ctx.R4 = ctx.R13;
            // Words from R0+4 and R0+12 go to R5+232 and R5+240. Only the low halfwords of R0+8
            // and R0+16 are stored, at R5+236 and R5+244.
            NTRModern.ARM7.Memory.Write32(ctx.R5 + 232, ctx.R2);
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 8);
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 236, (ushort)ctx.R1);
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 12);
            NTRModern.ARM7.Memory.Write32(ctx.R5 + 240, ctx.R1);
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 16);
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 244, (ushort)ctx.R1);
            // Only the low byte of the word at R0+20 is kept. Bits 0 to 3 each become a 0 or 1
            // halfword at R5+246, +250, +252 and +254; for 0x05 these are 1, 0, 1, 0.
            ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 20);
            ctx.R0 &= 255;
            tmp_0 = ctx.R0 & 1;
            ctx.Z = tmp_0 == 0;
            if (!ctx.Z)
            {
                ctx.R1 = 1;
            }
            if (ctx.Z)
            {
                ctx.R1 = 0;
            }
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 246, (ushort)ctx.R1);
            tmp_0 = ctx.R0 & 2;
            ctx.Z = tmp_0 == 0;
            if (!ctx.Z)
            {
                ctx.R1 = 1;
            }
            if (ctx.Z)
            {
                ctx.R1 = 0;
            }
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 250, (ushort)ctx.R1);
            tmp_0 = ctx.R0 & 4;
            ctx.Z = tmp_0 == 0;
            if (!ctx.Z)
            {
                ctx.R1 = 1;
            }
            if (ctx.Z)
            {
                ctx.R1 = 0;
            }
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 252, (ushort)ctx.R1);
            tmp_0 = ctx.R0 & 8;
            ctx.N = (((int)(tmp_0)) < 0);
            ctx.Z = tmp_0 == 0;
            if (!ctx.Z)
            {
                ctx.R0 = 1;
            }
            if (ctx.Z)
            {
                ctx.R0 = 0;
            }
            NTRModern.ARM7.Memory.Write16(ctx.R5 + 254, (ushort)ctx.R0);
            // FUN_027E12F0 gets the stack buffer in R0 and the filled block at R5+232 in R1. R4 is
            // read again after the call as the buffer base.
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R5 + 232;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            // R14 holds the return address, which also serves as this call's resume key and the
            // address TryResumeAt must accept.
            ctx.R14 = 0x027E6280;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E6280);
            Funcs.FUN_027E12F0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            // While the callee is unwinding, the routine returns at once unless TryResumeAt
            // accepts this address. If it does, execution continues at the label below as if the
            // call had returned.
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E6280))
                return;
            _RESUME_0:
            NTRModern.ARM7.Scheduler.Cycles += 30;
            // Halfword at R5+236 plus 16, cut back to 16 bits by the shift pair. For example,
            // 0xFFF8 becomes 0x10008, then 0x0008.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R5 + 236);
            ctx.R0 = ctx.R13 + 128;
            ctx.R1 += 16;
            ctx.R1 <<= 16;
            // FUN_027E36B8 takes R13+128 in R0, that 16-bit value in R1 and the buffer base in R2.
            // Its R0 result is what the halfword test below reads.
            ctx.R2 = ctx.R4;
            ctx.R1 >>= 16;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027E629C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E629C);
            Funcs.FUN_027E36B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E629C))
                return;
            _RESUME_1:
            NTRModern.ARM7.Scheduler.Cycles += 8;
            // The FUN_027E36B8 result moves to R4 because FUN_038050B8 returns its own pointer in
            // R0, and every write below uses that pointer as base.
            ctx.R4 = ctx.R0;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E62A4;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E62A4);
            Funcs.FUN_038050B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E62A4))
                return;
            _RESUME_2:
            NTRModern.ARM7.Scheduler.Cycles += 88;
            // First halfword is 24. The second is 0 when the halfword at R4+4 is zero and 1
            // otherwise.
            ctx.R1 = 24;
            NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 4);
            tmp_0 = ctx.R1;
            ctx.Z = tmp_0 == 0;
            if (ctx.Z)
            {
                ctx.R1 = 0;
            }
            if (!ctx.Z)
            {
                ctx.R1 = 1;
            }
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            // The halfword is reread and compared with 0. Only when it is nonzero are two more
            // halfwords written: the low 16 bits of the word at 0x027E62EC, then the value itself.
            ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 4);
            tmp_0 = ctx.R1;
            tmp_1 = 0;
            var tmp_2 = (tmp_0 - tmp_1);
            ctx.N = (((int)(tmp_2)) < 0);
            ctx.Z = tmp_2 == 0;
            ctx.C = (tmp_0 >= (uint)(tmp_1));
            ctx.V = (((int)((tmp_0 ^ tmp_1) & (tmp_0 ^ tmp_2))) < 0);
            // Each conditional step carries its own cycle charge, so a zero value skips all 32 of
            // these cycles (2 + 14 + 2 + 14).
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Word(0x027E62EC);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 2;
                ctx.R1 = LibRecomp.ARM7.Loads.Halfword(ctx.R4 + 4);
            }
            if (!ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 14;
                NTRModern.ARM7.Memory.Write16(ctx.R0 + 6, (ushort)ctx.R1);
            }
            // FUN_0380506C is called with R0 still pointing at the halfwords just written.
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E62DC;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E62DC);
            Funcs.FUN_0380506C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E62DC))
                return;
            _RESUME_3:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // Releases the 640-byte buffer first so R13 points at the saved block again. R3, R4,
            // R5 and R14 are then reloaded, and R13 moves past the block.
            ctx.R13 = (ctx.R13 + 640);
            var tmp_3 = ctx.R13;
            var tmp_4 = tmp_3;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp_4);
            ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp_4 + 4);
            ctx.R5 = NTRModern.ARM7.Memory.Read32(tmp_4 + 8);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp_4 + 12);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_4, 4);
            ctx.R13 = (tmp_3 + 16);
            var tmp_5 = ctx.R14;
            // The return branch is charged through JumpCycles, with bit 0 of the popped R14 passed
            // as its flag.
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp_5, (tmp_5 & 1) != 0);
            // A popped R14 other than the caller's address is a redirected return. A target within
            // 238 bytes from 0x027E61FA raises JumpError; because the subtraction is unsigned,
            // lower addresses wrap and fall outside that range. Any other target goes through
            // IndirectJump, then TailJump with the caller's address.
            if ((tmp_5 & 0xFFFFFFFE) != _exitAddr)
            {
                if ((tmp_5 & 0xFFFFFFFE) - 0x027E61FA < 238)
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E61F8", 0x027E62E4, tmp_5);
                var __branchTarget = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp_5);
                LibRecomp.ARM7.Recomp.TailJump(ctx, __branchTarget, _exitAddr);
            }
            // On a normal return, CPSR bit 5 is set from bit 0 of R14 and all other bits are kept.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Fills a 512-byte stack buffer through FUN_027E35B0 using the low halfword of the word at
        /// R0+4. It then writes 25, 1, 533 and a value to the FUN_038050B8 result when the halfword
        /// at offset 4 of FUN_027E35B0's result is nonzero; otherwise it writes only 25 and 0.
        /// </summary>
        public static void FUN_027E62F0(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E62F0);
            uint _exitAddr = ctx.R14 & 0xFFFFFFFE;
            // Keys 0x027E633C and 0x027E6350 are block starts rather than return addresses. They
            // lead to the zero-value branch and to the shared tail.
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E630C))
                    goto _RESUME_0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E631C))
                    goto _RESUME_1;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E633C))
                    goto _RESUME_2;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E6340))
                    goto _RESUME_3;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E6350))
                    goto _RESUME_4;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E6354))
                    goto _RESUME_5;
            }
            NTRModern.ARM7.Scheduler.Cycles += 44;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E62F0);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E62F0);
            // Pushes R4 and R14, then reserves 512 bytes below them. R0 is pointed at the buffer
            // base before the call.
            var tmp_0 = ctx.R13;
            var tmp_1 = (ctx.R13 - 8);
            NTRModern.ARM7.Memory.Write32(tmp_1, ctx.R4);
            NTRModern.ARM7.Memory.Write32(tmp_1 + 4, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_1, 2);
            ctx.R13 = (ctx.R13 - 8);
            ctx.R13 -= 512;
            ctx.R1 = LibRecomp.ARM7.Loads.Word(ctx.R0 + 4);
            ctx.R0 = ctx.R13;
            // The shift pair keeps the low 16 bits, so 0x00012345 becomes 0x2345.
            ctx.R1 <<= 16;
            ctx.R1 >>= 16;
            NTRModern.ARM7.Scheduler.Cycles += 22;
            ctx.R14 = 0x027E630C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E630C);
            Funcs.FUN_027E35B0(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E630C))
                return;
            _RESUME_0:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // R4 holds the halfword at offset 4 of FUN_027E35B0's result. It becomes the fourth
            // halfword on the nonzero path, after R0 is replaced by the FUN_038050B8 result.
            ctx.R4 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 4);
            tmp_0 = ctx.R4;
            tmp_1 = 0;
            var tmp_2 = (tmp_0 - tmp_1);
            ctx.N = (((int)(tmp_2)) < 0);
            ctx.Z = tmp_2 == 0;
            ctx.C = (tmp_0 >= (uint)(tmp_1));
            ctx.V = (((int)((tmp_0 ^ tmp_1) & (tmp_0 ^ tmp_2))) < 0);
            // A zero halfword branches to _RESUME_2 with a 22-cycle charge. That label is both
            // this branch target and a resume point.
            if (ctx.Z)
            {
                NTRModern.ARM7.Scheduler.Cycles += 22;
                goto _RESUME_2;
            }
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E631C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E631C);
            Funcs.FUN_038050B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E631C))
                return;
            _RESUME_1:
            NTRModern.ARM7.Scheduler.Cycles += 88;
            // Nonzero path writes 25, then 1, then 1 + 532 = 533, then the halfword held in R4. It
            // skips the zero path and joins at _RESUME_4.
            ctx.R2 = 25;
            ctx.R1 = 1;
            NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R2);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            ctx.R1 += 532;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 6, (ushort)ctx.R4);
            NTRModern.ARM7.Scheduler.Cycles += 22;
            goto _RESUME_4;
            _RESUME_2:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E6340;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E6340);
            Funcs.FUN_038050B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E6340))
                return;
            _RESUME_3:
            NTRModern.ARM7.Scheduler.Cycles += 44;
            // Zero path writes only 25 and 0, then falls through to the shared call.
            ctx.R1 = 25;
            NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 0;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            // Both paths arrive with R0 still holding the pointer from FUN_038050B8.
            _RESUME_4:
            NTRModern.ARM7.Scheduler.Cycles += 4;
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E6354;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E6354);
            Funcs.FUN_0380506C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E6354))
                return;
            _RESUME_5:
            NTRModern.ARM7.Scheduler.Cycles += 14;
            // Releases the buffer, then restores R4 and R14 from the two saved words.
            ctx.R13 = (ctx.R13 + 512);
            var tmp_3 = ctx.R13;
            var tmp_4 = tmp_3;
            ctx.R4 = NTRModern.ARM7.Memory.Read32(tmp_4);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp_4 + 4);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_4, 2);
            ctx.R13 = (tmp_3 + 8);
            var tmp_5 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp_5, (tmp_5 & 1) != 0);
            if ((tmp_5 & 0xFFFFFFFE) != _exitAddr)
            {
                // A popped R14 equal to either block start continues at that label instead of
                // leaving. Other addresses within 110 bytes from 0x027E62F2 raise JumpError, and
                // the rest go through IndirectJump and TailJump.
                switch (tmp_5 & 0xFFFFFFFE)
                {
                    case 0x027E633C:
                        goto _RESUME_2;
                    case 0x027E6350:
                        goto _RESUME_4;
                }
                if ((tmp_5 & 0xFFFFFFFE) - 0x027E62F2 < 110)
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E62F0", 0x027E635C, tmp_5);
                var __branchTarget = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp_5);
                LibRecomp.ARM7.Recomp.TailJump(ctx, __branchTarget, _exitAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Saves R3 and R14 and takes a pointer from FUN_038050B8. It writes 26 and 4 as the first
        /// two halfwords, passes the pointer to FUN_0380506C and returns, with no stack buffer
        /// reserved.
        /// </summary>
        public static void FUN_027E6360(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E6360);
            uint _exitAddr = ctx.R14 & 0xFFFFFFFE;
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E6368))
                    goto _RESUME_0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E637C))
                    goto _RESUME_1;
            }
            NTRModern.ARM7.Scheduler.Cycles += 22;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E6360);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E6360);
            var tmp_0 = ctx.R13;
            var tmp_1 = (ctx.R13 - 8);
            NTRModern.ARM7.Memory.Write32(tmp_1, ctx.R3);
            NTRModern.ARM7.Memory.Write32(tmp_1 + 4, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_1, 2);
            ctx.R13 = (ctx.R13 - 8);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E6368;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E6368);
            // R0 reaches FUN_038050B8 as the caller passed it. The R0 it returns is the base for
            // both writes.
            Funcs.FUN_038050B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E6368))
                return;
            _RESUME_0:
            NTRModern.ARM7.Scheduler.Cycles += 48;
            ctx.R1 = 26;
            NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 4;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E637C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E637C);
            Funcs.FUN_0380506C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E637C))
                return;
            _RESUME_1:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            var tmp_2 = ctx.R13;
            var tmp_3 = tmp_2;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp_3);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp_3 + 4);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_3, 2);
            ctx.R13 = (tmp_2 + 8);
            var tmp_4 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp_4, (tmp_4 & 1) != 0);
            if ((tmp_4 & 0xFFFFFFFE) != _exitAddr)
            {
                // The JumpError range here is the 34 bytes from 0x027E6362. Redirected returns
                // outside it go through IndirectJump and TailJump.
                if ((tmp_4 & 0xFFFFFFFE) - 0x027E6362 < 34)
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E6360", 0x027E6380, tmp_4);
                var __branchTarget = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp_4);
                LibRecomp.ARM7.Recomp.TailJump(ctx, __branchTarget, _exitAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }

        /// <summary>
        /// Same sequence as FUN_027E6360 except that the first halfword is 27; the second is again
        /// 4.
        /// </summary>
        public static void FUN_027E6384(LibRecomp.RecompContext ctx)
        {
            LibRecomp.ARM7.Recomp.NoteEntry(0x027E6384);
            uint _exitAddr = ctx.R14 & 0xFFFFFFFE;
            if (LibRecomp.ARM7.Recomp.HasPendingResume)
            {
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E638C))
                    goto _RESUME_0;
                if (LibRecomp.ARM7.Recomp.TakePendingResume(0x027E63A0))
                    goto _RESUME_1;
            }
            NTRModern.ARM7.Scheduler.Cycles += 22;
            LibRecomp.ARM7.Recomp.NoteBlock(ctx, 0x027E6384);
            if (NTRModern.ARM7.Scheduler.Cycles >= NTRModern.ARM7.Scheduler.NextEvent)
                LibRecomp.ARM7.Recomp.HandleEvents(ctx, 0x027E6384);
            var tmp_0 = ctx.R13;
            var tmp_1 = (ctx.R13 - 8);
            NTRModern.ARM7.Memory.Write32(tmp_1, ctx.R3);
            NTRModern.ARM7.Memory.Write32(tmp_1 + 4, ctx.R14);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_1, 2);
            ctx.R13 = (ctx.R13 - 8);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E638C;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E638C);
            Funcs.FUN_038050B8(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E638C))
                return;
            _RESUME_0:
            NTRModern.ARM7.Scheduler.Cycles += 48;
            ctx.R1 = 27;
            NTRModern.ARM7.Memory.Write16(ctx.R0, (ushort)ctx.R1);
            ctx.R1 = 4;
            NTRModern.ARM7.Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
            NTRModern.ARM7.Scheduler.Cycles += 4;
            ctx.R14 = 0x027E63A0;
            LibRecomp.ARM7.Recomp.PushActiveCall(0x027E63A0);
            Funcs.FUN_0380506C(ctx);
            LibRecomp.ARM7.Recomp.PopActiveCall();
            if (LibRecomp.ARM7.Recomp.IsUnwinding && !LibRecomp.ARM7.Recomp.TryResumeAt(0x027E63A0))
                return;
            _RESUME_1:
            NTRModern.ARM7.Scheduler.Cycles += 10;
            var tmp_2 = ctx.R13;
            var tmp_3 = tmp_2;
            ctx.R3 = NTRModern.ARM7.Memory.Read32(tmp_3);
            ctx.R14 = NTRModern.ARM7.Memory.Read32(tmp_3 + 4);
            NTRModern.ARM7.Scheduler.Cycles -= LibRecomp.ARM7.CPUTiming.SequentialSaving(tmp_3, 2);
            ctx.R13 = (tmp_2 + 8);
            var tmp_4 = ctx.R14;
            NTRModern.ARM7.Scheduler.Cycles += LibRecomp.ARM7.CPUTiming.JumpCycles(tmp_4, (tmp_4 & 1) != 0);
            if ((tmp_4 & 0xFFFFFFFE) != _exitAddr)
            {
                // The 34 bytes from 0x027E6386 bound the range that raises JumpError for a
                // redirected return.
                if ((tmp_4 & 0xFFFFFFFE) - 0x027E6386 < 34)
                    throw LibRecomp.ARM7.Recomp.JumpError("FUN_027E6384", 0x027E63A4, tmp_4);
                var __branchTarget = ctx.R14;
                LibRecomp.ARM7.Recomp.IndirectJump(ctx, tmp_4);
                LibRecomp.ARM7.Recomp.TailJump(ctx, __branchTarget, _exitAddr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1) << 5), 0xFF);
            return;
        }
    }
}
