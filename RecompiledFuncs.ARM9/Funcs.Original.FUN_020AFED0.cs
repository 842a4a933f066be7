/*
 * Pops the top record that FUN_020AFE0C pushed onto the object in R0, and restores the object's
 * offsets 40 and 36 from it. It decrements the count at 100, calls FUN_020AA84C on the record's +8
 * field, and recomputes offsets 40 and 36 from the record's +24 and +28 deltas. It then moves the
 * top-record pointer at 132 to the previous record, or to zero. Finally it calls FUN_020AFF50 for
 * the 8-byte slot at the old offset-40 index, and calls FUN_020AA84C on each 8-byte slot of the
 * array at offset 24, from the old offset-36 index down to the restored one.
 */
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes the object base in R0 and keeps it in R5. R4 and R7 capture offsets 36 and 40
        /// before they are restored, and R6 holds the decremented count.
        /// </summary>
        public static void FUN_020AFED0(RecompContext ctx)
        {
            NoteEntry(0x020AFED0);
            uint _retAddr = ctx.R14 & ~1u;
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020AFEEA)) goto L0;
                if (TakePendingResume(0x020AFF0E)) goto L1;
                if (TakePendingResume(0x020AFF10)) goto L2;
                if (TakePendingResume(0x020AFF22)) goto L3;
                if (TakePendingResume(0x020AFF24)) goto L4;
                if (TakePendingResume(0x020AFF30)) goto L5;
            }
            Scheduler.Cycles += FetchCycles(0x020AFEC0, 8, true) + FetchCycles(0x020AFEE0, 5, true);
            NoteBlock(ctx, 0x020AFED0);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AFED0);
            uint _sp = ctx.R13;
            uint _newSp = _sp - 24u;
            // Saves R3–R7 and the return address in 24 bytes below the stack pointer; R3 is
            // included, so the epilogue restores it as well.
            Write32((uint)(_newSp), (uint)(ctx.R3));
            Write32((uint)(_newSp + 4u), (uint)(ctx.R4));
            Write32((uint)(_newSp + 8u), (uint)(ctx.R5));
            Write32((uint)(_newSp + 12u), (uint)(ctx.R6));
            Write32((uint)(_newSp + 16u), (uint)(ctx.R7));
            Write32((uint)(_newSp + 20u), (uint)(ctx.R14));
            Scheduler.Cycles -= SequentialSaving(_newSp, 6, true);
            ctx.R13 = (_sp - 24u);
            ctx.R5 = (uint)(ctx.R0);
            ctx.R0 = (uint)(Word(ctx.R5 + 100u));
            ctx.R4 = (uint)(Word(ctx.R5 + 36u));
            // The decremented count is stored without a check, so a count of 0 becomes 0xFFFFFFFF.
            ctx.R6 = (uint)(ctx.R0 - 1u);
            ctx.R0 = (uint)(ctx.R5);
            ctx.R0 = (uint)(ctx.R0 + 132u);
            ctx.R0 = (uint)(Word(ctx.R0));
            ctx.R7 = (uint)(Word(ctx.R5 + 40u));
            Write32((uint)(ctx.R5 + 100u), (uint)(ctx.R6));
            uint _imm18 = (uint)(ctx.R0);
            // R0 is the address of the top record's +8 field, read through offset 132 before that
            // pointer is moved below.
            ctx.R0 = (uint)(_imm18 + 8u);
            { /* T1 */ ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = ctx.R0 < _imm18; ctx.V = (int)((_imm18 ^ ctx.R0) & (8u ^ ctx.R0)) < 0; }
            Scheduler.Cycles += JumpCycles(0x020AA84C, true);
            ctx.R14 = 0x020AFEEB;
            PushActiveCall(0x020AFEEA);
            Funcs.FUN_020AA84C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFEEA))
            {
                return;
            }
            L0:;
            Scheduler.Cycles += FetchCycles(0x020AFEE0, 11, true) + FetchCycles(0x020AFF00, 1, true);
            ctx.R1 = (uint)(ctx.R5);
            ctx.R1 = (uint)(ctx.R1 + 132u);
            ctx.R2 = (uint)(Word(ctx.R1));
            ctx.R0 = (uint)(Word(ctx.R5 + 40u));
            // Undoes the push: offset 40 becomes the current offset 40 minus record +24, and
            // offset 36 becomes that result plus record +28. For example, a push with old 40 =
            // 100, old 36 = 150 and R1 = 120 left 20 and 50 in the record, so this yields 100 and
            // 150 again.
            ctx.R1 = (uint)(Word(ctx.R2 + 24u));
            ctx.R1 = (uint)(ctx.R0 - ctx.R1);
            Write32((uint)(ctx.R5 + 40u), (uint)(ctx.R1));
            ctx.R0 = (uint)(Word(ctx.R2 + 28u));
            ctx.R0 = (uint)(ctx.R1 + ctx.R0);
            Write32((uint)(ctx.R5 + 36u), (uint)(ctx.R0));
            // cmp r6, #0
            {
                uint _cv = (uint)(ctx.R6);
                ctx.Z = _cv == 0u;
            }
            // With no records left the top pointer becomes zero. Otherwise it points at entry
            // count-1 of the array at 96; a new count of 2 selects index 1, at array + 44.
            if (ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020AFF0E, true);
                goto L1;
            }
            Scheduler.Cycles += FetchCycles(0x020AFF00, 6, true);
            ctx.R0 = (uint)(Word(ctx.R5 + 96u));
            ctx.R2 = (uint)(ctx.R6 - 1u);
            // mov r1, #44
            // mul r1, r2, r1
            uint _val30 = (uint)(ctx.R2 * 44u);
            ctx.R1 = _val30;
            ctx.R1 = (uint)(ctx.R0 + ctx.R1);
            Scheduler.Cycles += JumpCycles(0x020AFF10, true);
            goto L2;
            L1:;
            Scheduler.Cycles += FetchCycles(0x020AFF00, 1, true);
            ctx.R1 = (uint)(0u + 0u);
            L2:;
            Scheduler.Cycles += FetchCycles(0x020AFF00, 8, true) + FetchCycles(0x020AFF20, 1, true);
            ctx.R0 = (uint)(ctx.R5);
            ctx.R0 = (uint)(ctx.R0 + 132u);
            Write32((uint)(ctx.R0), (uint)(ctx.R1));
            // Calls FUN_020AFF50 with R0 = the object, R2 = the array pointer at offset 24, and R1
            // = that array plus 8 times the pre-restore offset-40 value.
            ctx.R2 = (uint)(Word(ctx.R5 + 24u));
            // lsl r1, r7, #3
            ctx.R1 = (uint)(ctx.R7 << 3);
            ctx.R0 = (uint)(ctx.R5 + 0u);
            uint _imm19 = (uint)(ctx.R2);
            uint _imm20 = (uint)(ctx.R1);
            ctx.R1 = (uint)(_imm19 + _imm20);
            { /* T1 */ ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u; ctx.C = ctx.R1 < _imm19; ctx.V = (int)((_imm19 ^ ctx.R1) & (_imm20 ^ ctx.R1)) < 0; }
            Scheduler.Cycles += JumpCycles(0x020AFF50, true);
            ctx.R14 = 0x020AFF23;
            PushActiveCall(0x020AFF22);
            Funcs.FUN_020AFF50(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFF22))
            {
                return;
            }
            L3:;
            // After that call, control enters the loop at its test rather than its body.
            Scheduler.Cycles += FetchCycles(0x020AFF20, 1, true);
            Scheduler.Cycles += JumpCycles(0x020AFF30, true);
            goto L5;
            // The loop body calls FUN_020AA84C on the 8-byte slot at index R4 and decrements R4.
            // It also gives due scheduler events a chance to run on each pass.
            L4:;
            Scheduler.Cycles += FetchCycles(0x020AFF20, 6, true);
            NoteBlock(ctx, 0x020AFF24);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AFF24);
            ctx.R1 = (uint)(Word(ctx.R5 + 24u));
            // lsl r0, r4, #3
            ctx.R0 = (uint)(ctx.R4 << 3);
            uint _imm21 = (uint)(ctx.R1);
            uint _imm22 = (uint)(ctx.R0);
            ctx.R0 = (uint)(_imm21 + _imm22);
            uint _imm23 = (uint)(ctx.R4);
            ctx.R4 = (uint)(_imm23 - 1u);
            { /* T1 */ ctx.N = (int)ctx.R4 < 0; ctx.Z = ctx.R4 == 0u; ctx.C = _imm23 >= 1u; ctx.V = (int)((_imm23 ^ 1u) & (_imm23 ^ ctx.R4)) < 0; }
            Scheduler.Cycles += JumpCycles(0x020AA84C, true);
            ctx.R14 = 0x020AFF31;
            PushActiveCall(0x020AFF30);
            Funcs.FUN_020AA84C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFF30))
            {
                return;
            }
            L5:;
            uint _tb7;
            while (true)
            {
                Scheduler.Cycles += FetchCycles(0x020AFF20, 3, true);
                ctx.R0 = (uint)(Word(ctx.R5 + 36u));
                // cmp r4, r0
                {
                    uint _a = (uint)(ctx.R4);
                    uint _b = (uint)(ctx.R0);
                    uint _rd = _a - _b;
                    ctx.N = (int)_rd < 0;
                    ctx.Z = _rd == 0u;
                    ctx.C = _a >= _b;
                    ctx.V = (int)((_a ^ _b) & (_a ^ _rd)) < 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020AFF24, true);
                    goto L4;
                }
                Scheduler.Cycles += 1 + FetchCycles(0x020AFF20, 1, true);
                {
                    // Reads back R3–R7 and the return target from the 24-byte block and frees it.
                    uint _p32 = (uint)(ctx.R13);
                    ctx.R3 = Read32(_p32 + 0u);
                    ctx.R4 = Read32(_p32 + 4u);
                    ctx.R5 = Read32(_p32 + 8u);
                    ctx.R6 = Read32(_p32 + 12u);
                    ctx.R7 = Read32(_p32 + 16u);
                    _tb7 = (uint)(Read32(_p32 + 20u));
                    Scheduler.Cycles -= SequentialSaving(_p32, 6, false);
                    ctx.R13 = (uint)(ctx.R13 + 24u);
                    // A target equal to the caller's address goes to L6, which sets the CPSR Thumb
                    // bit from bit 0 of the target.
                    Scheduler.Cycles += JumpCycles(_tb7, (_tb7 & 1u) != 0); if (((_tb7 & ~1u) == _retAddr))
                    {
                        goto L6;
                    }
                    // In-function targets resume at the matching label, and other addresses in the
                    // 0x66-byte range checked below throw. Anything else runs through IndirectJump
                    // and TailJump before L6.
                    switch ((_tb7 & ~1u))
                    {
                        case 0x020AFF0E:
                        goto L1;
                        case 0x020AFF10:
                        goto L2;
                        case 0x020AFF24:
                        goto L4;
                        case 0x020AFF30:
                        goto L5;
                    }
                    if (((_tb7 & ~1u) - 0x020AFED2u) < 0x66u)
                    {
                        throw JumpError("FUN_020AFED0", 0x020AFF36, _tb7);
                    }
                    uint _retAddrIndirect = (uint)(ctx.R14);
                    IndirectJump(ctx, _tb7);
                    TailJump(ctx, _retAddrIndirect, _retAddr);
                }
                break;
            }
            L6:;
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tb7 & 1u) << 5), 0xff);
        }
    }
}
