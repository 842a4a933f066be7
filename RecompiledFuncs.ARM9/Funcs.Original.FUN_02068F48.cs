/*
 * Runs the Thumb routine at 0x2068F48 on the emulated ARM9 state in ctx and charges its cost to
 * Scheduler.Cycles. The object pointer arrives in R0 and is kept in R5. The routine stores a
 * clamped count byte at R5+0x88 and makes up to three indirect calls through tables reached from
 * the object. It then calls FUN_02069008, then either FUN_0200E468 and FUN_02069078 or only
 * FUN_02069088, depending on that byte. Each call is followed by an unwinding check, and the fn_
 * labels let a pending resume or a popped return address re-enter the body.
 */
using LibRecomp;
using static LibRecomp.ARM9.Recomp;
using NTRModern;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.CPUTiming;
using static LibRecomp.ARM9.Loads;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.CP15;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs 
{
    public static partial class Original 
    {
        /// <summary>
        /// R0 must point to the object; R4 to R6 and R14 are preserved, and R0 to R3 are
        /// overwritten.
        /// </summary>
        public static void FUN_02068F48(RecompContext ctx) 
        {
            NoteEntry(0x2068F48);
            // The caller's return address with the Thumb bit cleared, captured before any call
            // overwrites R14; both exits compare the popped PC against it.
            uint _r14_thumb = ctx.R14 & ~1u;
            // When an unwind is being resumed, control jumps straight to the label just after the
            // call that was interrupted, skipping the prologue so the stack frame is not pushed
            // twice.
            if (HasPendingResume)
            {
                if (TakePendingResume(0x2068F66)) goto fn_02068F66;
                if (TakePendingResume(0x2068F88)) goto fn_02068F88;
                if (TakePendingResume(0x2068FA2)) goto fn_02068FA2;
                if (TakePendingResume(0x2068FC6)) goto fn_02068FC6;
                if (TakePendingResume(0x2068FCE)) goto fn_02068FCE;
                if (TakePendingResume(0x2068FE6)) goto fn_02068FE6;
                if (TakePendingResume(0x2068FEE)) goto fn_02068FEE;
                if (TakePendingResume(0x2068FF0)) goto fn_02068FF0;
                if (TakePendingResume(0x2068FF8)) goto fn_02068FF8;
            }
            // The charge covers the fetch of the whole straight-line block up to the first branch.
            Scheduler.Cycles += FetchCycles(0x2068F40, 12, true) + FetchCycles(0x2068F60, 2, true);
            NoteBlock(ctx, 0x2068F48);
            // Pending scheduler events run before the block's first instruction executes.
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                HandleEvents(ctx, 0x2068F48);
            }
            /* 0002068F48 */ ctx.R13 -= 0x10;
            // This is a push of R4, R5, R6 and LR. The slot at +0xC holds the return address that
            // both epilogues later pop as PC.
            Write32(ctx.R13 + 0x0, ctx.R4);
            Write32(ctx.R13 + 0x4, ctx.R5);
            Write32(ctx.R13 + 0x8, ctx.R6);
            Write32(ctx.R13 + 0xC, ctx.R14);
            // Four sequential stores cost less than four separate ones, so the saving is
            // subtracted.
            Scheduler.Cycles -= SequentialSaving(ctx.R13, 4, true);
            /* 0002068F4A */ ctx.R5 = ctx.R0;
            /* 0002068F4C */ ctx.R0 = ctx.R0 + 0x86;
            /* 0002068F4E */ ctx.R1 = Halfword(ctx.R0);
            // Each ReadWordCycles charge accounts for the pool word that the following constant is
            // loaded from.
            Scheduler.Cycles += ReadWordCycles(0x2068FFC);
            /* 0002068F50 */ ctx.R0 = 0x256;
            /* 0002068F52 */ ctx.R2 = ctx.R1;
            /* 0002068F54 */ ctx.R2 = ctx.R0 * ctx.R2;
            Scheduler.Cycles += ReadWordCycles(0x2069000);
            /* 0002068F56 */ ctx.R0 = 0x21A1BA7;
            /* 0002068F58 */ ctx.R1 = Read8(ctx.R0 + ctx.R2);
            Scheduler.Cycles += ReadWordCycles(0x2069004);
            /* 0002068F5A */ ctx.R0 = 0x20FF90C;
            /* 0002068F5C */ ctx.R2 = Word(ctx.R0 + 0x8);
            /* 0002068F5E */ ctx.R0 = Word(ctx.R0 + 0x8);
            /* 0002068F60 */
            {
                // This is cmp R0, R1. C is not computed because the following bgt reads only N, Z
                // and V.
                uint _cmp_result = ctx.R0 - ctx.R1;
                ctx.N = (int)_cmp_result < 0;
                ctx.Z = _cmp_result == 0;
                ctx.V = (int)((ctx.R0 ^ ctx.R1) & (ctx.R0 ^ _cmp_result)) < 0;
            }
            // Signed greater-than. Overall R2 becomes the signed larger of the word and the table
            // byte. For example, word 7 and byte 5 keep R2 = 7, while word 3 and byte 5 fall
            // through and set R2 = 5.
            if (!ctx.Z && ctx.N == ctx.V) /* bgt 0x2068f66 */
            {
                Scheduler.Cycles += JumpCycles(0x2068F66, true);
                goto fn_02068F66;
            }
            else
            {
                Scheduler.Cycles += FetchCycles(0x2068F60, 1, true);
                /* mov r2, r1 */ ctx.R2 = ctx.R1;
            }
            fn_02068F66:
            Scheduler.Cycles += FetchCycles(0x2068F60, 13, true) + FetchCycles(0x2068F80, 4, true);
            /* 0002068F66 */ ctx.R1 = ctx.R5;
            /* 0002068F68 */ ctx.R1 = ctx.R1 + 0x8A;
            /* 0002068F6A */ ctx.R0 = ctx.R5;
            /* 0002068F6C */ ctx.R1 = Halfword(ctx.R1);
            /* 0002068F6E */ ctx.R0 = ctx.R0 + 0x88;
            /* 0002068F70 */ Write8(ctx.R0, (byte)(ctx.R2));
            /* 0002068F72 */ ctx.R0 = ctx.R5;
            /* 0002068F74 */ ctx.R1 = ctx.R1 << 3;
            /* 0002068F76 */ ctx.R4 = 0x46;
            /* 0002068F78 */ ctx.R3 = Word(ctx.R0);
            /* 0002068F7A */
            {
                // R1 becomes R5 + index*8, where the index is the halfword at R5+0x8A; the entry
                // at +0x118 is read next.
                uint _sum = ctx.R5 + ctx.R1;
                ctx.V = (int)((ctx.R5 ^ _sum) & (ctx.R1 ^ _sum)) < 0;
                ctx.R1 = _sum;
            }
            /* 0002068F7C */ ctx.C = (ctx.R4 & 0x40000000) != 0;
            ctx.R4 = ctx.R4 << 2;
            /* 0002068F7E */ ctx.R1 = Word(ctx.R1 + ctx.R4);
            /* 0002068F80 */ ctx.R3 = Word(ctx.R3 + 0x10);
            /* 0002068F82 */ ctx.R2 = 0x0;
            /* 0002068F84 */ ctx.N = false;
            // These flag values reproduce a flag-setting move of zero into R2; R6 is also zeroed
            // and used as the third argument later.
            ctx.Z = true;
            ctx.R6 = 0x0;
            /* 0002068F86 */
            {
                // The first indirect call, with R0 = R5, R1 = the word at R5 + index*8 + 0x118 and
                // R2 = 0. The target is the word at offset 0x10 of the table whose address is the
                // first word of the object.
                uint _target = ctx.R3;
                // 0x2068F89 is the return address 0x2068F88 with bit 0 set, marking a return into
                // Thumb code.
                ctx.R14 = 0x2068F89;
                Scheduler.Cycles += JumpCycles(_target, (_target & 1) != 0);
                ctx.R14 = 0x2068F89;
                LookupFunc(_target)(ctx);
                // If the callee started an unwind that does not resume here, returning passes the
                // unwind on to this routine's caller.
                if (IsUnwinding && !TryResumeAt(0x2068F88)) return;
            }
            fn_02068F88:
            Scheduler.Cycles += FetchCycles(0x2068F80, 12, true) + FetchCycles(0x2068FA0, 1, true);
            /* 0002068F88 */ ctx.R1 = ctx.R5;
            /* 0002068F8A */ ctx.R1 = ctx.R1 + 0x8A;
            /* 0002068F8C */ ctx.R1 = Halfword(ctx.R1);
            /* 0002068F8E */ ctx.R0 = ctx.R5;
            /* 0002068F90 */ ctx.R0 = ctx.R0 + 0x94;
            /* 0002068F92 */ ctx.R1 = ctx.R1 << 3;
            /* 0002068F94 */ ctx.R3 = Word(ctx.R0);
            /* 0002068F96 */ ctx.R2 = ctx.R5 + ctx.R1;
            /* 0002068F98 */
            {
                // R4 is expected to still hold 0x118, so R1 = 0x11C and the call argument is the
                // word at R5 + index*8 + 0x11C.
                uint _sum = ctx.R4 + 0x4;
                ctx.C = _sum < ctx.R4;
                ctx.V = (int)((ctx.R4 ^ _sum) & (0x4u ^ _sum)) < 0;
                ctx.R1 = _sum;
            }
            /* 0002068F9A */ ctx.R1 = Word(ctx.R2 + ctx.R1);
            /* 0002068F9C */ ctx.R3 = Word(ctx.R3 + 0x10);
            /* 0002068F9E */ ctx.N = false;
            // The second call passes R0 = R5+0x94 and uses the table pointed to by the first word
            // at that address.
            ctx.Z = true;
            ctx.R2 = 0x0;
            /* 0002068FA0 */
            {
                uint _target = ctx.R3;
                ctx.R14 = 0x2068FA3;
                Scheduler.Cycles += JumpCycles(_target, (_target & 1) != 0);
                ctx.R14 = 0x2068FA3;
                LookupFunc(_target)(ctx);
                if (IsUnwinding && !TryResumeAt(0x2068FA2)) return;
            }
            fn_02068FA2:
            Scheduler.Cycles += FetchCycles(0x2068FA0, 5, true);
            /* 0002068FA2 */ ctx.R0 = ctx.R4;
            /* 0002068FA4 */ ctx.R0 = ctx.R0 + 0x10;
            /* 0002068FA6 */ ctx.R0 = Word(ctx.R5 + ctx.R0);
            /* 0002068FA8 */ ctx.Z = ctx.R0 == 0;
            // The third call is skipped when the word at R5+0x128 is zero.
            if (ctx.Z) /* beq 0x2068fc6 */
            {
                Scheduler.Cycles += JumpCycles(0x2068FC6, true);
                goto fn_02068FC6;
            }
            Scheduler.Cycles += FetchCycles(0x2068FA0, 4, true);
            /* 0002068FAC */ ctx.R4 = ctx.R4 + 0x14;
            /* 0002068FAE */ ctx.R2 = Word(ctx.R5 + ctx.R4);
            /* 0002068FB0 */ ctx.Z = ctx.R2 == 0;
            // The third call is also skipped when the array pointer at R5+0x12C is zero, which
            // keeps the indexed read from a null base.
            if (ctx.Z) /* beq 0x2068fc6 */
            {
                Scheduler.Cycles += JumpCycles(0x2068FC6, true);
                goto fn_02068FC6;
            }
            Scheduler.Cycles += FetchCycles(0x2068FA0, 6, true) + FetchCycles(0x2068FC0, 3, true);
            /* 0002068FB4 */ ctx.R1 = ctx.R5;
            /* 0002068FB6 */ ctx.R1 = ctx.R1 + 0x8A;
            /* 0002068FB8 */ ctx.R1 = Halfword(ctx.R1);
            /* 0002068FBA */ ctx.R3 = Word(ctx.R0);
            /* 0002068FBC */ ctx.R1 = ctx.R1 << 2;
            /* 0002068FBE */ ctx.R1 = Word(ctx.R2 + ctx.R1);
            /* 0002068FC0 */ ctx.R3 = Word(ctx.R3 + 0x10);
            /* 0002068FC2 */
            {
                // Copying R6 (still zero) into R2 sets the flags like any other flag-setting move.
                uint _sum = ctx.R6 + 0x0;
                ctx.N = (int)_sum < 0;
                ctx.Z = _sum == 0;
                ctx.C = _sum < ctx.R6;
                ctx.V = (int)((ctx.R6 ^ _sum) & (0x0u ^ _sum)) < 0;
                ctx.R2 = _sum;
            }
            /* 0002068FC4 */
            {
                // The third call passes the object at R5+0x128 in R0, and in R1 the word at
                // index*4 in the array at R5+0x12C.
                uint _target = ctx.R3;
                ctx.R14 = 0x2068FC7;
                Scheduler.Cycles += JumpCycles(_target, (_target & 1) != 0);
                ctx.R14 = 0x2068FC7;
                LookupFunc(_target)(ctx);
                if (IsUnwinding && !TryResumeAt(0x2068FC6)) return;
            }
            fn_02068FC6:
            Scheduler.Cycles += FetchCycles(0x2068FC0, 4, true);
            /* 0002068FC6 */
            {
                // R0 = R5, with flags set as for a move; R1 = 0 is the second argument.
                uint _sum = ctx.R5 + 0x0;
                ctx.C = _sum < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ _sum) & (0x0u ^ _sum)) < 0;
                ctx.R0 = _sum;
            }
            /* 0002068FC8 */ ctx.N = false;
            ctx.Z = true;
            ctx.R1 = 0x0;
            Scheduler.Cycles += JumpCycles(0x2069008, true);
            /* 0002068FCA */ ctx.R14 = 0x2068FCF;
            // Direct calls register their resume address so that an unwind can come back to
            // fn_02068FCE.
            PushActiveCall(0x2068FCE);
            Funcs.FUN_02069008(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2068FCE)) return;
            fn_02068FCE:
            Scheduler.Cycles += FetchCycles(0x2068FC0, 5, true);
            /* 0002068FCE */ ctx.R0 = ctx.R5;
            /* 0002068FD0 */ ctx.R0 = ctx.R0 + 0x88;
            /* 0002068FD2 */ ctx.R0 = Read8(ctx.R0);
            /* 0002068FD4 */
            {
                // This is cmp against 1 on the byte written at R5+0x88. Only Z and C are computed
                // because bls reads only those.
                uint _diff = ctx.R0 - 0x1;
                ctx.Z = _diff == 0;
                ctx.C = ctx.R0 >= 0x1;
            }
            // Unsigned lower-or-same. For example, byte 0 has C clear and byte 1 sets Z, so both
            // take the short path; byte 2 continues.
            if (!ctx.C || ctx.Z) /* bls 0x2068ff0 */
            {
                Scheduler.Cycles += JumpCycles(0x2068FF0, true);
                goto fn_02068FF0;
            }
            Scheduler.Cycles += FetchCycles(0x2068FC0, 4, true) + FetchCycles(0x2068FE0, 3, true);
            /* 0002068FD8 */ ctx.R0 = ctx.R5;
            /* 0002068FDA */
            {
                // R0 = R5+0xF0, whose word becomes the first argument of FUN_0200E468, with the
                // words at R5+0x5C and R5+0x6C as the others.
                uint _sum = ctx.R0 + 0xF0;
                ctx.N = (int)_sum < 0;
                ctx.Z = _sum == 0;
                ctx.C = _sum < ctx.R0;
                ctx.V = (int)((ctx.R0 ^ _sum) & (0xF0u ^ _sum)) < 0;
                ctx.R0 = _sum;
            }
            /* 0002068FDC */ ctx.R0 = Word(ctx.R0);
            /* 0002068FDE */ ctx.R1 = Word(ctx.R5 + 0x5C);
            /* 0002068FE0 */ ctx.R2 = Word(ctx.R5 + 0x6C);
            Scheduler.Cycles += JumpCycles(0x200E468, true);
            /* 0002068FE2 */ ctx.R14 = 0x2068FE7;
            PushActiveCall(0x2068FE6);
            Funcs.FUN_0200E468(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2068FE6)) return;
            fn_02068FE6:
            Scheduler.Cycles += FetchCycles(0x2068FE0, 4, true);
            /* 0002068FE6 */ ctx.R5 = ctx.R5 + 0x94;
            /* 0002068FE8 */
            {
                // R0 = R5+0x94 is passed to FUN_02069078; R5 itself is restored from the stack on
                // exit.
                uint _sum = ctx.R5 + 0x0;
                ctx.N = (int)_sum < 0;
                ctx.Z = _sum == 0;
                ctx.C = _sum < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ _sum) & (0x0u ^ _sum)) < 0;
                ctx.R0 = _sum;
            }
            Scheduler.Cycles += JumpCycles(0x2069078, true);
            /* 0002068FEA */ ctx.R14 = 0x2068FEF;
            PushActiveCall(0x2068FEE);
            Funcs.FUN_02069078(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2068FEE)) return;
            // The extra cycle is the internal cost of the pop that loads PC.
            fn_02068FEE:
            Scheduler.Cycles += (long)1 + FetchCycles(0x2068FE0, 1, true);
            /* 0002068FEE */
            uint _pc;
            {
                // Restores R4 to R6 and loads PC from the frame pushed at entry, then releases its
                // 16 bytes.
                uint _sp = ctx.R13;
                ctx.R4 = Read32(_sp + 0x0);
                ctx.R5 = Read32(_sp + 0x4);
                ctx.R6 = Read32(_sp + 0x8);
                _pc = Read32(_sp + 0xC);
                Scheduler.Cycles -= SequentialSaving(_sp, 4, false);
                ctx.R13 = _sp + 0x10;
                Scheduler.Cycles += JumpCycles(_pc, (_pc & 1) != 0);
                // A popped address equal to the entry return address is an ordinary return; any
                // other value is treated as an explicit branch.
                if ((_pc & ~1u) != _r14_thumb) /* bx */
                {
                    // Targets that are resumable labels in this routine continue there.
                    switch (_pc & ~1u)
                    {
                        case 0x2068F66: goto fn_02068F66;
                        case 0x2068F88: goto fn_02068F88;
                        case 0x2068FA2: goto fn_02068FA2;
                        case 0x2068FC6: goto fn_02068FC6;
                        case 0x2068FF0: goto fn_02068FF0;
                    }
                    // Any other target inside 0x2068F4A to 0x2069008 is not a label that execution
                    // can enter, so a JumpError is thrown.
                    if ((_pc & ~1u) >= 0x2068F4A && (_pc & ~1u) < 0x2069008) throw JumpError("FUN_02068F48", 0x2068FEE, _pc);
                    uint _r12_thumb = ctx.R14;
                    // A target outside the routine is dispatched through IndirectJump, and
                    // TailJump then receives R14 as it stood and the entry return address.
                    IndirectJump(ctx, _pc);
                    TailJump(ctx, _r12_thumb, _r14_thumb);
                }
            }
            // Bit 5 of CPSR is the Thumb flag. Only that bit is replaced, with bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~(0x1u << 5)) | ((_pc & 1) << 5), 0xFF);
            // The ordinary return for the path where the byte at R5+0x88 is greater than 1.
            return;
            // The path for byte values 0 or 1, which calls only FUN_02069088 with R5+0x94.
            fn_02068FF0:
            Scheduler.Cycles += FetchCycles(0x2068FE0, 4, true);
            /* 0002068FF0 */ ctx.R5 = ctx.R5 + 0x94;
            /* 0002068FF2 */
            {
                uint _sum = ctx.R5 + 0x0;
                ctx.N = (int)_sum < 0;
                ctx.Z = _sum == 0;
                ctx.C = _sum < ctx.R5;
                ctx.V = (int)((ctx.R5 ^ _sum) & (0x0u ^ _sum)) < 0;
                ctx.R0 = _sum;
            }
            Scheduler.Cycles += JumpCycles(0x2069088, true);
            /* 0002068FF4 */ ctx.R14 = 0x2068FF9;
            PushActiveCall(0x2068FF8);
            Funcs.FUN_02069088(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x2068FF8)) return;
            fn_02068FF8:
            Scheduler.Cycles += (long)1 + FetchCycles(0x2068FE0, 1, true);
            /* 0002068FF8 */
            {
                // This epilogue matches the first one, restoring the same four-word frame.
                uint _sp = ctx.R13;
                ctx.R4 = Read32(_sp + 0x0);
                ctx.R5 = Read32(_sp + 0x4);
                ctx.R6 = Read32(_sp + 0x8);
                _pc = Read32(_sp + 0xC);
                Scheduler.Cycles -= SequentialSaving(_sp, 4, false);
                ctx.R13 = _sp + 0x10;
                Scheduler.Cycles += JumpCycles(_pc, (_pc & 1) != 0);
                if ((_pc & ~1u) != _r14_thumb) /* bx */
                {
                    switch (_pc & ~1u)
                    {
                        case 0x2068F66: goto fn_02068F66;
                        case 0x2068F88: goto fn_02068F88;
                        case 0x2068FA2: goto fn_02068FA2;
                        case 0x2068FC6: goto fn_02068FC6;
                        case 0x2068FF0: goto fn_02068FF0;
                    }
                    if ((_pc & ~1u) >= 0x2068F4A && (_pc & ~1u) < 0x2069008) throw JumpError("FUN_02068F48", 0x2068FF8, _pc);
                    uint _r12_thumb = ctx.R14;
                    IndirectJump(ctx, _pc);
                    TailJump(ctx, _r12_thumb, _r14_thumb);
                }
            }
            // Bit 5 of CPSR is replaced with bit 0 of the popped PC, so the caller resumes in
            // Thumb or ARM state as that address encodes.
            ctx.WriteCPSR((ctx.CPSR & ~(0x1u << 5)) | ((_pc & 1) << 5), 0xFF);
        }
    }
}
