/*
 * Pushes a 44-byte record onto a stack kept inside the object passed in R0, or, when R3 is
 * non-zero, increments a counter in the current top record instead. Either way it then stores R2
 * at object offset 36 and R1 at offset 40. The record array lives at the pointer in offset 96,
 * with the count at 100, the capacity at 104 and the top-record pointer at 132; when the count
 * equals the capacity, the capacity is doubled through three helper calls before the append.
 * Afterwards, if R2 plus 10 exceeds the value at offset 28, it calls two helpers on a frame-local
 * block and then FUN_020AFF38 on the object. FUN_020AFED0 undoes a push by reading back the record
 * fields +24 and +28 written here.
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
        /// Arguments arrive in registers. R0 is the object base (kept in R5); R1 is kept in R4 and
        /// R2 in R7 until they are stored at offsets 40 and 36. R3 chooses between appending a new
        /// record (zero) and bumping the top record's field +36 (non-zero).
        /// </summary>
        public static void FUN_020AFE0C(RecompContext ctx)
        {
            NoteEntry(0x020AFE0C);
            // This is the caller's return address with bit 0 cleared; the epilogue compares the
            // popped target against it to recognise a plain return.
            uint _retAddr = ctx.R14 & ~1u;
            // When resuming after an unwind, control jumps straight to the label just after the
            // call site whose address is pending, skipping the prologue and register setup that
            // ran before that call.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x020AFE2A)) goto L0;
                if (TakePendingResume(0x020AFE36)) goto L1;
                if (TakePendingResume(0x020AFE3C)) goto L2;
                if (TakePendingResume(0x020AFE42)) goto L3;
                if (TakePendingResume(0x020AFE90)) goto L4;
                if (TakePendingResume(0x020AFE9A)) goto L5;
                if (TakePendingResume(0x020AFEBC)) goto L6;
                if (TakePendingResume(0x020AFEC2)) goto L7;
                if (TakePendingResume(0x020AFEC8)) goto L8;
            }
            Scheduler.Cycles += FetchCycles(0x020AFE00, 7, true);
            NoteBlock(ctx, 0x020AFE0C);
            if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AFE0C);
            uint _sp = ctx.R13;
            // Stores R4–R7 and the return address in a 20-byte block below the stack pointer,
            // lowest register at the lowest address, in the same order the epilogue reads them
            // back.
            uint _newSp = _sp - 20u;
            Write32((uint)(_newSp), (uint)(ctx.R4));
            Write32((uint)(_newSp + 4u), (uint)(ctx.R5));
            Write32((uint)(_newSp + 8u), (uint)(ctx.R6));
            Write32((uint)(_newSp + 12u), (uint)(ctx.R7));
            Write32((uint)(_newSp + 16u), (uint)(ctx.R14));
            // Subtracts the saving the timing model grants for five sequential stores, so the
            // block costs less than five separate writes.
            Scheduler.Cycles -= SequentialSaving(_newSp, 5, true);
            ctx.R13 = (_sp - 20u);
            // Reserves 52 more bytes of local space, holding the blocks at sp+8 and sp+16 and the
            // two words at sp+0 and sp+4 used below; the epilogue adds the 52 back before popping.
            ctx.R13 = (uint)(ctx.R13 - 52u);
            ctx.R5 = (uint)(ctx.R0);
            ctx.R4 = (uint)(ctx.R1);
            ctx.R7 = (uint)(ctx.R2);
            // cmp r3, #0
            {
                uint _cv = (uint)(ctx.R3);
                ctx.Z = _cv == 0u;
            }
            // A non-zero R3 skips the append entirely and goes to L4, which increments the top
            // record's field +36 instead.
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020AFE90, true);
                goto L4;
            }
            Scheduler.Cycles += FetchCycles(0x020AFE00, 3, true) + FetchCycles(0x020AFE20, 1, true);
            // Offset 104 holds the capacity and offset 100 the count in use; when they differ
            // there is room, and the code goes straight to L3 to append.
            ctx.R1 = (uint)(Word(ctx.R5 + 104u));
            ctx.R0 = (uint)(Word(ctx.R5 + 100u));
            // cmp r0, r1
            {
                uint _a = (uint)(ctx.R0);
                uint _b = (uint)(ctx.R1);
                uint _rd = _a - _b;
                ctx.Z = _rd == 0u;
                ctx.V = (int)((_a ^ _b) & (_a ^ _rd)) < 0;
            }
            if (!ctx.Z)
            {
                Scheduler.Cycles += JumpCycles(0x020AFE42, true);
                goto L3;
            }
            Scheduler.Cycles += FetchCycles(0x020AFE20, 4, true);
            // The array is full, so the new capacity is twice the old one: 8 becomes 16, and a
            // capacity of 0 stays 0. R6 keeps this value across the three helper calls, and the
            // local block at sp+8 is passed to the first two.
            ctx.R0 = (uint)(ctx.R13 + 8u);
            // mov r6, r1
            // lsl r6, r6, #1
            uint _val7 = (uint)(ctx.R1 << 1);
            ctx.N = (int)_val7 < 0;
            ctx.Z = _val7 == 0u;
            ctx.C = (ctx.R1 & 0x80000000u) != 0u;
            ctx.R6 = _val7;
            Scheduler.Cycles += JumpCycles(0x020AC9B8, true);
            ctx.R14 = 0x020AFE2B;
            PushActiveCall(0x020AFE2A);
            Funcs.FUN_020AC9B8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFE2A))
            {
                return;
            }
            L0:;
            Scheduler.Cycles += FetchCycles(0x020AFE20, 6, true);
            ctx.R0 = (uint)(ctx.R5);
            ctx.R0 = (uint)(ctx.R0 + 108u);
            uint _imm9 = (uint)(ctx.R6);
            ctx.R1 = (uint)(_imm9 + 0u);
            { /* T1 */ ctx.N = (int)ctx.R1 < 0; ctx.Z = ctx.R1 == 0u; ctx.C = ctx.R1 < _imm9; ctx.V = (int)((_imm9 ^ ctx.R1) & (0u ^ ctx.R1)) < 0; }
            ctx.R2 = (uint)(ctx.R13 + 8u);
            Scheduler.Cycles += JumpCycles(0x020AC9C8, true);
            ctx.R14 = 0x020AFE37;
            PushActiveCall(0x020AFE36);
            // Called with R0 pointing at offset 108 of the object, R1 the doubled capacity and R2
            // the local block at sp+8.
            Funcs.FUN_020AC9C8(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFE36))
            {
                return;
            }
            L1:;
            Scheduler.Cycles += FetchCycles(0x020AFE20, 3, true);
            ctx.R0 = (uint)(ctx.R13 + 16u);
            Scheduler.Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020AFE3D;
            PushActiveCall(0x020AFE3C);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFE3C))
            {
                return;
            }
            L2:;
            Scheduler.Cycles += FetchCycles(0x020AFE20, 2, true) + FetchCycles(0x020AFE40, 1, true);
            // The word at offset 108, as left by the calls above, becomes the array pointer at 96,
            // and the doubled capacity is recorded at 104. The count at 100 is unchanged, so the
            // append below lands in the first new slot.
            ctx.R0 = (uint)(Word(ctx.R5 + 108u));
            Write32((uint)(ctx.R5 + 104u), (uint)(ctx.R6));
            Write32((uint)(ctx.R5 + 96u), (uint)(ctx.R0));
            L3:;
            // Append step: index = count, the count is incremented, and offset 132 is set to entry
            // = array + index*44. For example, index 3 on an array at 0x1000 gives 0x1084.
            Scheduler.Cycles += FetchCycles(0x020AFE40, 15, true) + FetchCycles(0x020AFE60, 16, true) + FetchCycles(0x020AFE80, 8, true);
            ctx.R0 = (uint)(Word(ctx.R5 + 100u));
            ctx.R2 = (uint)(Word(ctx.R5 + 96u));
            ctx.R1 = (uint)(ctx.R0 + 1u);
            Write32((uint)(ctx.R5 + 100u), (uint)(ctx.R1));
            // mov r1, #44
            // mul r1, r0, r1
            uint _val10 = (uint)(ctx.R0 * 44u);
            ctx.R1 = _val10;
            ctx.R0 = (uint)(ctx.R5);
            ctx.R1 = (uint)(ctx.R2 + ctx.R1);
            ctx.R0 = (uint)(ctx.R0 + 132u);
            Write32((uint)(ctx.R0), (uint)(ctx.R1));
            // Record field +24 gets R1 minus the current offset 40, and +28 gets offset 36 minus
            // offset 40, both taken before offsets 36 and 40 are overwritten at L5. FUN_020AFED0
            // adds them back to restore both offsets when it pops this record.
            ctx.R0 = (uint)(Word(ctx.R5 + 40u));
            ctx.R2 = (uint)(1u + 0u);
            // sub r0, r4, r0
            ctx.R0 = (uint)(ctx.R4 - ctx.R0);
            Write32((uint)(ctx.R1 + 24u), (uint)(ctx.R0));
            ctx.R1 = (uint)(Word(ctx.R5 + 36u));
            ctx.R0 = (uint)(Word(ctx.R5 + 40u));
            ctx.R1 = (uint)(ctx.R1 - ctx.R0);
            ctx.R0 = (uint)(ctx.R5 + 132u);
            ctx.R0 = (uint)(Word(ctx.R0));
            Write32((uint)(ctx.R0 + 28u), (uint)(ctx.R1));
            ctx.R1 = (uint)(ctx.R5 + 132u);
            ctx.R1 = (uint)(Word(ctx.R1));
            // Here R0 is zero and R2 is one, so fields +20, +16 and +40 are cleared and +36 starts
            // at 1. That is the same field the R3 path increments.
            ctx.R0 = (uint)(0u + 0u);
            Write32((uint)(ctx.R1 + 20u), (uint)(ctx.R0));
            ctx.R1 = (uint)(ctx.R5 + 132u);
            ctx.R1 = (uint)(Word(ctx.R1));
            Write32((uint)(ctx.R1 + 36u), (uint)(ctx.R2));
            ctx.R1 = (uint)(ctx.R5 + 132u);
            ctx.R1 = (uint)(Word(ctx.R1));
            Write32((uint)(ctx.R1 + 16u), (uint)(ctx.R0));
            ctx.R1 = (uint)(ctx.R5 + 132u);
            ctx.R1 = (uint)(Word(ctx.R1));
            Write32((uint)(ctx.R1 + 40u), (uint)(ctx.R0));
            Scheduler.Cycles += JumpCycles(0x020AFE9A, true);
            goto L5;
            // R0 still holds the object base passed in, so this reads the top-record pointer at
            // 132 and increments that record's field +36. It relies on offset 132 already pointing
            // at a record.
            L4:;
            Scheduler.Cycles += FetchCycles(0x020AFE80, 5, true);
            ctx.R0 = (uint)(ctx.R0 + 132u);
            ctx.R1 = (uint)(Word(ctx.R0));
            ctx.R0 = (uint)(Word(ctx.R1 + 36u));
            ctx.R0 = (uint)(ctx.R0 + 1u);
            Write32((uint)(ctx.R1 + 36u), (uint)(ctx.R0));
            L5:;
            Scheduler.Cycles += FetchCycles(0x020AFE80, 3, true) + FetchCycles(0x020AFEA0, 3, true);
            // Both paths join here. R2 goes to offset 36 and R1 to offset 40, and R7 becomes R2
            // plus 10 for a signed comparison against the value at offset 28.
            ctx.R1 = (uint)(Word(ctx.R5 + 28u));
            Write32((uint)(ctx.R5 + 36u), (uint)(ctx.R7));
            ctx.R7 = (uint)(ctx.R7 + 10u);
            Write32((uint)(ctx.R5 + 40u), (uint)(ctx.R4));
            // cmp r7, r1
            {
                uint _a = (uint)(ctx.R7);
                uint _b = (uint)(ctx.R1);
                uint _rd = _a - _b;
                ctx.N = (int)_rd < 0;
                ctx.Z = _rd == 0u;
                ctx.C = _a >= _b;
                ctx.V = (int)((_a ^ _b) & (_a ^ _rd)) < 0;
            }
            // This is a signed less-or-equal test. With offset 28 at 35, an R2 of 25 gives 35 and
            // skips to the epilogue, while 26 gives 36 and takes the path with the three calls.
            if (ctx.Z || ctx.N != ctx.V)
            {
                Scheduler.Cycles += JumpCycles(0x020AFEC8, true);
                goto L8;
            }
            Scheduler.Cycles += FetchCycles(0x020AFEA0, 11, true);
            // The literal read accounts for loading 0x01000001. That value is stored with a zero
            // word as an 8-byte block at sp+0 and passed in R2, with R0 = object+24 and R1 = the
            // offset-28 value plus 40.
            Scheduler.Cycles += ReadWordCycles(0x020AFECC);
            ctx.R0 = (uint)(0x01000001u + 0u);
            // mov r4, r13
            ctx.R4 = (uint)(ctx.R13 + 0u);
            Write32((uint)(ctx.R13), (uint)(ctx.R0));
            ctx.R0 = (uint)(0u + 0u);
            Write32((uint)(ctx.R13 + 4u), (uint)(ctx.R0));
            ctx.R0 = (uint)(ctx.R5 + 24u);
            ctx.R1 = (uint)(ctx.R1 + 40u);
            uint _imm13 = (uint)(ctx.R4);
            ctx.R2 = (uint)(_imm13 + 0u);
            { /* T1 */ ctx.N = (int)ctx.R2 < 0; ctx.Z = ctx.R2 == 0u; ctx.C = ctx.R2 < _imm13; ctx.V = (int)((_imm13 ^ ctx.R2) & (0u ^ ctx.R2)) < 0; }
            Scheduler.Cycles += JumpCycles(0x020A4678, true);
            ctx.R14 = 0x020AFEBD;
            PushActiveCall(0x020AFEBC);
            Funcs.FUN_020A4678(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFEBC))
            {
                return;
            }
            L6:;
            Scheduler.Cycles += FetchCycles(0x020AFEA0, 2, true) + FetchCycles(0x020AFEC0, 1, true);
            uint _imm14 = (uint)(ctx.R4);
            ctx.R0 = (uint)(_imm14 + 0u);
            { /* T1 */ ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = ctx.R0 < _imm14; ctx.V = (int)((_imm14 ^ ctx.R0) & (0u ^ ctx.R0)) < 0; }
            // Same helper as the earlier call on sp+16, now applied to the local block at sp+0 (R4
            // holds sp).
            Scheduler.Cycles += JumpCycles(0x020A414C, true);
            ctx.R14 = 0x020AFEC3;
            PushActiveCall(0x020AFEC2);
            Funcs.FUN_020A414C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFEC2))
            {
                return;
            }
            L7:;
            Scheduler.Cycles += FetchCycles(0x020AFEC0, 3, true);
            uint _imm16 = (uint)(ctx.R5);
            ctx.R0 = (uint)(_imm16 + 0u);
            { /* T1 */ ctx.N = (int)ctx.R0 < 0; ctx.Z = ctx.R0 == 0u; ctx.C = ctx.R0 < _imm16; ctx.V = (int)((_imm16 ^ ctx.R0) & (0u ^ ctx.R0)) < 0; }
            // Calls FUN_020AFF38 with R0 = the object base; that function reads the object's
            // offset 44.
            Scheduler.Cycles += JumpCycles(0x020AFF38, true);
            ctx.R14 = 0x020AFEC9;
            PushActiveCall(0x020AFEC8);
            Funcs.FUN_020AFF38(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020AFEC8))
            {
                return;
            }
            L8:;
            while (true)
            {
                // Releases the 52-byte local area, then reads back the five pushed words and moves
                // past them, so R13 ends where it was on entry.
                Scheduler.Cycles += 1 + FetchCycles(0x020AFEC0, 2, true);
                ctx.R13 = (uint)(ctx.R13 + 52u);
                uint _tb6;
                {
                    uint _p32 = (uint)(ctx.R13);
                    ctx.R4 = Read32(_p32 + 0u);
                    ctx.R5 = Read32(_p32 + 4u);
                    ctx.R6 = Read32(_p32 + 8u);
                    ctx.R7 = Read32(_p32 + 12u);
                    _tb6 = (uint)(Read32(_p32 + 16u));
                    Scheduler.Cycles -= SequentialSaving(_p32, 5, false);
                    ctx.R13 = (uint)(ctx.R13 + 20u);
                    // The popped word is the return target. If it equals the caller's address the
                    // function returns, with CPSR bit 5 (the Thumb bit) set from bit 0 of the
                    // target.
                    Scheduler.Cycles += JumpCycles(_tb6, (_tb6 & 1u) != 0); if (((_tb6 & ~1u) == _retAddr))
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tb6 & 1u) << 5), 0xff);
                        return;
                    }
                    // Targets inside this function map to its labels, and L8 loops to rerun the
                    // epilogue. Any other address in the 0xC2-byte range checked below throws.
                    switch ((_tb6 & ~1u))
                    {
                        case 0x020AFE42:
                        goto L3;
                        case 0x020AFE90:
                        goto L4;
                        case 0x020AFE9A:
                        goto L5;
                        case 0x020AFEC8:
                        continue;
                    }
                    if (((_tb6 & ~1u) - 0x020AFE0Eu) < 0xC2u)
                    {
                        throw JumpError("FUN_020AFE0C", 0x020AFECA, _tb6);
                    }
                    // Targets outside the function run through IndirectJump, then TailJump gets
                    // the current R14 and the caller's address to finish the return.
                    uint _retAddrIndirect = (uint)(ctx.R14);
                    IndirectJump(ctx, _tb6);
                    TailJump(ctx, _retAddrIndirect, _retAddr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_tb6 & 1u) << 5), 0xff);
                return;
            }
        }
    }
}
