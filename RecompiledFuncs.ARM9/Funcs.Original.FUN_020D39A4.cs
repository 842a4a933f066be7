/*
 * Returns a halfword read from a structure whose pointer is kept in the word at 0x0227ad78 + 0x60,
 * and sets that structure up while the word is 0. On that setup path, FUN_02026998 is called with
 * R0 = 0xFFFFFFF0 and its result kept in R5, then FUN_02026E04 is called. If R5 is nonzero, its
 * fields are filled using a 160-byte stack buffer passed in turn to FUN_0202E01C, FUN_0202DD10 and
 * FUN_0202E040. R5 is then stored into the word, and every path ends by reading the halfword at
 * offset 4 of the stored pointer into R0. A nonzero word skips straight to that read.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// FUN_020d39a4
        /// </summary>
        public static void FUN_020D39A4(RecompContext ctx)
        {
            NoteEntry(0x020D39A4);
            uint returnTarget;

            // Holds the caller's return address with bit 0 cleared. The epilogue compares the
            // popped address against it.
            returnTarget = ctx.R14 & 0xfffffffe;
            if (HasPendingResume)
            {
                // Resume labels cover the five call sites plus the two join points 0x020D39F6 and
                // 0x020D39FA. The epilogue can also jump to those two join points.
                if (TakePendingResume(0x020D39B8)) goto lab_020d39b8;
                if (TakePendingResume(0x020D39BE)) goto lab_020d39be;
                if (TakePendingResume(0x020D39DA)) goto lab_020d39da;
                if (TakePendingResume(0x020D39E2)) goto lab_020d39e2;
                if (TakePendingResume(0x020D39EA)) goto lab_020d39ea;
                if (TakePendingResume(0x020D39F6)) goto lab_020d39f6;
                if (TakePendingResume(0x020D39FA)) goto lab_020d39fa;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39A0, 6, true);
            NoteBlock(ctx, 0x020D39A4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
                HandleEvents(ctx, 0x020D39A4);
            uint sp = (uint)ctx.R13;
            uint writeBack = (uint)(sp - 16);
            // Pushes R4, R5, R6 and R14 into the 16 bytes below sp. The following 0xa0 decrement
            // reserves the 160-byte buffer that R6 later points at.
            Write32(writeBack, ctx.R4);
            Write32(writeBack + 4, ctx.R5);
            Write32(writeBack + 8, ctx.R6);
            Write32(writeBack + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(writeBack, 4, true);
            ctx.R13 = sp - 0x10;
            ctx.R13 = ctx.R13 - (uint)0xa0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3A04);
            // Loads the pointer word at 0x0227ad78 + 0x60. Any nonzero value branches past all
            // setup to the final read at lab_020d39fa.
            ctx.R0 = 0x0227ad78;
            ctx.R0 = Loads.Word(ctx.R0 + 0x60);
            uint current = ctx.R0;
            uint imm1 = 0;
            uint diff1 = (uint)current - imm1;
            ctx.N = (int)diff1 < 0;
            ctx.Z = diff1 == 0;
            ctx.C = current >= imm1;
            ctx.V = (int)((current ^ imm1) & (current ^ diff1)) < 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D39FA, true);
                goto lab_020d39fa;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39A0, 4, true);
            ctx.R0 = 0x0000000f;
            // ~0x0000000F gives 0xFFFFFFF0, the argument passed to FUN_02026998.
            uint inverted = ~ctx.R0;
            ctx.N = (int)inverted < 0;
            ctx.Z = inverted == 0;
            ctx.R0 = inverted;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
            ctx.R14 = 0x020d39b9;
            PushActiveCall(0x020D39B8);
            Funcs.FUN_02026998(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D39B8))
                return;
        lab_020d39b8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39A0, 3, true);
            uint operand2 = (uint)ctx.R0;
            uint imm2 = 0;
            uint result2 = (uint)operand2 + imm2;
            ctx.N = (int)result2 < 0;
            ctx.Z = result2 == 0;
            ctx.C = result2 < operand2;
            ctx.V = (int)((operand2 ^ result2) & (imm2 ^ result2)) < 0;
            // R5 keeps FUN_02026998's result. R5 is the value later written to the pointer word,
            // including when it is 0.
            ctx.R5 = result2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04, true);
            ctx.R14 = 0x020d39bf;
            PushActiveCall(0x020D39BE);
            Funcs.FUN_02026E04(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D39BE))
                return;
        lab_020d39be:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39A0, 1, true) + CPUTiming.FetchCycles(0x020D39C0, 5, true);
            // These writes go through R0 as returned by FUN_02026E04: the word 0x10 at [R0] and 1
            // at [R0 + 4]. R4 = 1 is kept for the later FUN_0202DD10 call.
            ctx.R1 = 0x00000010;
            ctx.R4 = 0x00000001;
            Write32(ctx.R0, ctx.R1);
            Write32(ctx.R0 + 4, ctx.R4);
            uint operand3 = ctx.R5;
            uint imm3 = 0;
            uint diff3 = (uint)operand3 - imm3;
            ctx.N = (int)diff3 < 0;
            ctx.Z = diff3 == 0;
            ctx.C = operand3 >= imm3;
            ctx.V = (int)((operand3 ^ imm3) & (operand3 ^ diff3)) < 0;
            // A zero R5 skips every field write below, yet lab_020d39f6 still stores that 0 into
            // the pointer word.
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020D39F6, true);
                goto lab_020d39f6;
            }

            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39C0, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3A08);
            ctx.R0 = 0x021130c8;
            // R6 points at the 160-byte stack buffer, and this pointer is the first argument of
            // the next three calls.
            ctx.R6 = ctx.R13;
            // Field +0 of the R5 structure gets the constant 0x021130c8.
            Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3A0C);
            ctx.R1 = 0x021131bc;
            uint operand4 = (uint)ctx.R6;
            uint imm4 = 0;
            uint result4 = (uint)operand4 + imm4;
            ctx.C = result4 < operand4;
            ctx.V = (int)((operand4 ^ result4) & (imm4 ^ result4)) < 0;
            ctx.R0 = result4;
            uint result5 = 0;
            ctx.N = (int)result5 < 0;
            ctx.Z = result5 == 0;
            ctx.R2 = result5;
            // FUN_0202E01C is called with R0 = the buffer, R1 = 0x021131bc and R2 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            ctx.R14 = 0x020d39db;
            PushActiveCall(0x020D39DA);
            Funcs.FUN_0202E01C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D39DA))
                return;
        lab_020d39da:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39C0, 3, true) + CPUTiming.FetchCycles(0x020D39E0, 1, true);
            ctx.R0 = (uint)ctx.R6;
            uint operand6 = (uint)ctx.R4;
            uint imm6 = 0;
            uint result6 = (uint)operand6 + imm6;
            ctx.N = (int)result6 < 0;
            ctx.Z = result6 == 0;
            ctx.C = result6 < operand6;
            ctx.V = (int)((operand6 ^ result6) & (imm6 ^ result6)) < 0;
            // R1 = 1 comes from R4, and FUN_0202DD10's result is stored into field +8 of the R5
            // structure.
            ctx.R1 = result6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            ctx.R14 = 0x020d39e3;
            PushActiveCall(0x020D39E2);
            Funcs.FUN_0202DD10(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D39E2))
                return;
        lab_020d39e2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39E0, 4, true);
            Write32(ctx.R5 + 8, ctx.R0);
            uint operand7 = (uint)ctx.R6;
            uint imm7 = 0;
            uint result7 = (uint)operand7 + imm7;
            ctx.N = (int)result7 < 0;
            ctx.Z = result7 == 0;
            ctx.C = result7 < operand7;
            ctx.V = (int)((operand7 ^ result7) & (imm7 ^ result7)) < 0;
            ctx.R0 = result7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            ctx.R14 = 0x020d39eb;
            PushActiveCall(0x020D39EA);
            Funcs.FUN_0202E040(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020D39EA))
                return;
        lab_020d39ea:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39E0, 6, true);
            // Field +4 gets the first halfword at the field +8 pointer, and field +12 gets that
            // pointer plus 2. For example, a field +8 value of 0x02300000 puts 0x02300002 in field
            // +12.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            ctx.R0 = Loads.Halfword(ctx.R0);
            Write16(ctx.R5 + 4, (ushort)ctx.R0);
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            uint operand8 = ctx.R0;
            uint imm8 = 0x00000002;
            uint result8 = (uint)operand8 + imm8;
            ctx.N = (int)result8 < 0;
            ctx.Z = result8 == 0;
            ctx.C = result8 < operand8;
            ctx.V = (int)((operand8 ^ result8) & (imm8 ^ result8)) < 0;
            ctx.R0 = result8;
            Write32(ctx.R5 + 12, ctx.R0);
        lab_020d39f6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D39E0, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3A04);
            ctx.R0 = 0x0227ad78;
            // Both the filled-in path and the R5 = 0 path reach this store, which writes R5 into
            // the pointer word.
            Write32(ctx.R0 + 0x60, ctx.R5);
        lab_020d39fa:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D39E0, 3, true) + CPUTiming.FetchCycles(0x020D3A00, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D3A04);
            ctx.R0 = 0x0227ad78;
            // Re-reads the pointer word rather than using R5, so the stored and newly set-up paths
            // share one exit. The returned R0 is the halfword at offset 4 of that pointer.
            ctx.R0 = Loads.Word(ctx.R0 + 0x60);
            ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000004);
            // Releases the 160-byte buffer, then pops R4, R5, R6 and the return address, restoring
            // the saved registers and sp.
            ctx.R13 = ctx.R13 + (uint)0xa0;
            uint popSp = (uint)ctx.R13;
            uint popAddress = (uint)popSp;
            ctx.R4 = Read32(popAddress);
            ctx.R5 = Read32(popAddress + 4);
            ctx.R6 = Read32(popAddress + 8);
            uint returnAddress = Read32(popAddress + 0xc);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(popAddress, 4, false);
            ctx.R13 = popSp + 0x10;

            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1) != 0);
            // A mismatched return address is handled three ways. 0x020D39F6 and 0x020D39FA jump
            // back into this method's labels, any other address from 0x020d39a6 below 0x020d3a10
            // (0x020d39a6 + 0x6a) throws, and the rest run as an indirect jump followed by a tail
            // jump to returnTarget.
            if ((returnAddress & 0xFFFFFFFE) != returnTarget)
            {
                if ((returnAddress & 0xFFFFFFFE) == 0x020D39F6)
                    goto lab_020d39f6;
                if ((returnAddress & 0xFFFFFFFE) == 0x020D39FA)
                    goto lab_020d39fa;
                if ((returnAddress & 0xFFFFFFFE) - 0x020d39a6 < 0x6a)
                    throw JumpError(nameof(FUN_020D39A4), 0x020D3A02, returnAddress);

                var _ret = ctx.R14;
                IndirectJump(ctx, returnAddress);
                TailJump(ctx, _ret, returnTarget);
            }
            // Sets the CPSR T bit from bit 0 of the return address and keeps the other bits.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020) | ((returnAddress & 1) << 5), 0xFF);
        }
    }
}
