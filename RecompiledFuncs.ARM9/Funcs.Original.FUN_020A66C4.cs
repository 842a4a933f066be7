/*
 * Runs a routine that takes an object pointer in R0, asks several helpers for values derived from
 * it, and returns 1 in R0. A value from FUN_020A532C chooses between two paths. If it is above 2,
 * FUN_020A675C is called with a zero argument and the result, offset by 24, is passed to
 * FUN_020A4678 and then to FUN_020A48D4. Otherwise FUN_020A675C is called with a value read from a
 * record. Both paths then hand the resulting pointer, with a buffer at the stack frame's base, to
 * FUN_020A67B4, FUN_020B0008 and FUN_020A414C. Cycle costs are charged to the scheduler
 * throughout, and each call can be unwound and resumed at its return point.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
public static partial class Original {
    /// <summary>
    /// Register contract: R0 carries the object pointer in and the constant 1 out. R1–R7 and R14
    /// are saved on entry and restored on exit, so the caller sees only R0 and the flags changed.
    /// </summary>
    public static void FUN_020A66C4(RecompContext ctx) {
        Recomp.NoteEntry(0x020A66C4u);
        // Entry return address with the Thumb bit cleared. The exit code compares the popped
        // return address against it to tell a normal return from a redirected one.
        uint resumeMode = ctx.R14 & ~1u;
        // On a resumed run, control jumps straight to the label for the saved point: either the
        // return point of one of the nine calls or an internal branch target. The prologue is
        // skipped, so the stack frame and registers must already be in the state they had at that
        // point.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020A66D0u)) goto resume_4;
            if (Recomp.TakePendingResume(0x020A66D8u)) goto resume_6;
            if (Recomp.TakePendingResume(0x020A66E8u)) goto resume_19;
            if (Recomp.TakePendingResume(0x020A66F4u)) goto resume_24;
            if (Recomp.TakePendingResume(0x020A6704u)) goto resume_16;
            if (Recomp.TakePendingResume(0x020A6708u)) goto condfalse_168;
            if (Recomp.TakePendingResume(0x020A670Au)) goto branch_171;
            if (Recomp.TakePendingResume(0x020A6714u)) goto resume_20;
            if (Recomp.TakePendingResume(0x020A671Au)) goto resume_23;
            if (Recomp.TakePendingResume(0x020A671Cu)) goto condtrue_108;
            if (Recomp.TakePendingResume(0x020A672Au)) goto resume_28;
            if (Recomp.TakePendingResume(0x020A672Eu)) goto condfalse_212;
            if (Recomp.TakePendingResume(0x020A6730u)) goto branch_215;
            if (Recomp.TakePendingResume(0x020A673Au)) goto resume_36;
            if (Recomp.TakePendingResume(0x020A673Cu)) goto branch_214;
            if (Recomp.TakePendingResume(0x020A6746u)) goto resume_43;
            if (Recomp.TakePendingResume(0x020A674Eu)) goto resume_44;
            if (Recomp.TakePendingResume(0x020A6754u)) goto resume_46;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66C0u, 6, true);
        Recomp.NoteBlock(ctx, 0x020A66C4u);
        // Pending scheduler events are serviced before the block's own work runs, once this
        // block's fetch cost has pushed the cycle count past the next event.
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x020A66C4u);
        }
        // Frame layout from the new SP upward: R1, R2, R3, R4, R5, R6, R7, then LR at SP+28, which
        // is 32 bytes in all. The epilogue reads back the same offsets.
        uint oldSp = ctx.R13;
        uint sp = oldSp - 32u;
        Memory.Write32(sp, ctx.R1);
        Memory.Write32(sp + 4u, ctx.R2);
        Memory.Write32(sp + 8u, ctx.R3);
        Memory.Write32(sp + 12u, ctx.R4);
        Memory.Write32(sp + 16u, ctx.R5);
        Memory.Write32(sp + 20u, ctx.R6);
        Memory.Write32(sp + 24u, ctx.R7);
        Memory.Write32(sp + 28u, ctx.R14);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 8, true);
        ctx.R13 = oldSp - 32u;
        // R5 keeps the incoming object pointer for the whole function, because R0 is overwritten
        // by every call.
        ctx.R5 = ctx.R0;
        // First call: R0 is still the object and R1 is the word at object+40 plus 1. The flags are
        // set as an ADDS would set them; for example, 0xFFFFFFFF + 1 gives 0 with Z and C set.
        ctx.R1 = Loads.Word(ctx.R5 + 40u);
        uint _carryData = ctx.R1;
        uint _carryData62 = 1u;
        uint _carryResult = _carryData + _carryData62;
        ctx.N = unchecked((int)_carryResult < 0);
        ctx.Z = _carryResult == 0u;
        ctx.C = _carryResult < _carryData;
        ctx.V = unchecked((int)((_carryData ^ _carryResult) & (_carryData62 ^ _carryResult)) < 0);
        ctx.R1 = _carryResult;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
        // The return address has bit 0 set to mark Thumb state. The matching
        // PushActiveCall/PopActiveCall pair tracks the call chain while the callee runs.
        ctx.R14 = 0x020A66D1u;
        Recomp.PushActiveCall(0x020A66D0u);
        Funcs.FUN_020B0034(ctx);
        Recomp.PopActiveCall();
        // If the callee started an unwind that cannot resume at this return point, the function
        // exits at once, leaving its frame and registers as they are.
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A66D0u)) return;
        resume_4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66C0u, 4, true);
        // R4 holds the first call's result and is later dereferenced as a record: its word at +0
        // is a tag and its word at +4 is a value.
        ctx.R4 = ctx.R0;
        // Adding 0 copies R5 into R0 and sets N and Z from it, with C and V cleared.
        uint _carryData75 = ctx.R5;
        uint _carryData82 = 0u;
        uint _carryResult91 = _carryData75 + _carryData82;
        ctx.N = unchecked((int)_carryResult91 < 0);
        ctx.Z = _carryResult91 == 0u;
        ctx.C = _carryResult91 < _carryData75;
        ctx.V = unchecked((int)((_carryData75 ^ _carryResult91) & (_carryData82 ^ _carryResult91)) < 0);
        ctx.R0 = _carryResult91;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532Cu, true);
        ctx.R14 = 0x020A66D9u;
        Recomp.PushActiveCall(0x020A66D8u);
        Funcs.FUN_020A532C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A66D8u)) return;
        resume_6:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66C0u, 2, true);
        // Signed compare of FUN_020A532C's result against 2, used by the LE test below.
        uint _cmpA = ctx.R0;
        uint _cmpB109 = 2u;
        uint _cmpR111 = _cmpA - _cmpB109;
        ctx.N = unchecked((int)_cmpR111 < 0);
        ctx.Z = _cmpR111 == 0u;
        ctx.V = unchecked((int)((_cmpA ^ _cmpB109) & (_cmpA ^ _cmpR111)) < 0);
        // LE (Z set, or N differing from V) jumps when the result is at most 2 as a signed value.
        // For 2: Z=1, so it jumps. For 3: 3−2=1, Z=0 and N=V=0, so it falls through. For
        // 0xFFFFFFFF (−1): −3 gives N=1 and V=0, so it jumps.
        if (ctx.Z || (ctx.N != ctx.V)) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A671Cu, true);
            goto condtrue_108;
        }
        // Result above 2: FUN_020A675C is called with R0 set to the word at object+140 and R1 set
        // to 0.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66C0u, 2, true) + CPUTiming.FetchCycles(0x020A66E0u, 4, true);
        ctx.R0 = ctx.R5;
        uint ptr133 = ctx.R0;
        uint addend131 = 140u;
        uint result138 = ptr133 + addend131;
        ctx.C = result138 < ptr133;
        ctx.V = unchecked((int)((ptr133 ^ result138) & (addend131 ^ result138)) < 0);
        ctx.R0 = result138;
        ctx.R0 = Loads.Word(ctx.R0);
        uint _movValue143 = 0u;
        ctx.N = unchecked((int)_movValue143 < 0);
        ctx.Z = _movValue143 == 0u;
        ctx.R1 = _movValue143;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A675Cu, true);
        ctx.R14 = 0x020A66E9u;
        Recomp.PushActiveCall(0x020A66E8u);
        Funcs.FUN_020A675C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A66E8u)) return;
        resume_19:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66E0u, 6, true);
        // Second call to FUN_020B0034, this time with the object and its +40 word plus 2. Its
        // result goes to R7, and R6 keeps FUN_020A675C's result.
        ctx.R1 = Loads.Word(ctx.R5 + 40u);
        ctx.R6 = ctx.R0;
        ctx.R0 = ctx.R5;
        uint _carryData150 = ctx.R1;
        uint _carryData157 = 2u;
        uint _carryResult166 = _carryData150 + _carryData157;
        ctx.N = unchecked((int)_carryResult166 < 0);
        ctx.Z = _carryResult166 == 0u;
        ctx.C = _carryResult166 < _carryData150;
        ctx.V = unchecked((int)((_carryData150 ^ _carryResult166) & (_carryData157 ^ _carryResult166)) < 0);
        ctx.R1 = _carryResult166;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0034u, true);
        ctx.R14 = 0x020A66F5u;
        Recomp.PushActiveCall(0x020A66F4u);
        Funcs.FUN_020B0034(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A66F4u)) return;
        resume_24:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66E0u, 5, true);
        ctx.R7 = ctx.R0;
        // R1 gets the record's first word, which is compared with 0x05000004 from the literal pool
        // at 0x020A6758 (the extra ReadWordCycles charge).
        ctx.R1 = Loads.Word(ctx.R4);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6758u);
        ctx.R0 = 0x05000004u;
        uint _cmpA169 = ctx.R1;
        uint _cmpB170 = ctx.R0;
        uint _cmpR172 = _cmpA169 - _cmpB170;
        ctx.N = unchecked((int)_cmpR172 < 0);
        ctx.Z = _cmpR172 == 0u;
        ctx.C = _cmpA169 >= _cmpB170;
        ctx.V = unchecked((int)((_cmpA169 ^ _cmpB170) & (_cmpA169 ^ _cmpR172)) < 0);
        // When the tag differs, the record's +4 word is used directly as R1. When it matches, that
        // word is first passed through FUN_020189D8 and its return value is used.
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6708u, true);
            goto condfalse_168;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A66E0u, 1, true) + CPUTiming.FetchCycles(0x020A6700u, 2, true);
        ctx.R0 = Loads.Word(ctx.R4 + 4u);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
        ctx.R14 = 0x020A6705u;
        Recomp.PushActiveCall(0x020A6704u);
        Funcs.FUN_020189D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6704u)) return;
        resume_16:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6700u, 2, true);
        ctx.R1 = ctx.R0;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A670Au, true);
        goto branch_171;
        condfalse_168: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6700u, 1, true);
        ctx.R1 = Loads.Word(ctx.R4 + 4u);
        branch_171: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6700u, 5, true);
        // Call FUN_020A4678 with R0 = R6 + 24 (no flags changed), R1 from the tag check and R2 =
        // R7.
        ctx.R0 = ctx.R6;
        ctx.R0 = ctx.R0 + 24u;
        uint _carryData181 = ctx.R7;
        uint _carryData188 = 0u;
        uint _carryResult197 = _carryData181 + _carryData188;
        ctx.N = unchecked((int)_carryResult197 < 0);
        ctx.Z = _carryResult197 == 0u;
        ctx.C = _carryResult197 < _carryData181;
        ctx.V = unchecked((int)((_carryData181 ^ _carryResult197) & (_carryData188 ^ _carryResult197)) < 0);
        ctx.R2 = _carryResult197;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A4678u, true);
        ctx.R14 = 0x020A6715u;
        Recomp.PushActiveCall(0x020A6714u);
        Funcs.FUN_020A4678(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6714u)) return;
        resume_20:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6700u, 3, true);
        // Then call FUN_020A48D4 on the FUN_020A675C result itself, before joining the shared
        // tail.
        uint _loadBase201 = ctx.R6;
        uint _loadSum206 = 0u;
        uint _loadAddress207 = _loadBase201 + _loadSum206;
        ctx.N = unchecked((int)_loadAddress207 < 0);
        ctx.Z = _loadAddress207 == 0u;
        ctx.C = _loadAddress207 < _loadBase201;
        ctx.V = unchecked((int)((_loadBase201 ^ _loadAddress207) & (_loadSum206 ^ _loadAddress207)) < 0);
        ctx.R0 = _loadAddress207;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A48D4u, true);
        ctx.R14 = 0x020A671Bu;
        Recomp.PushActiveCall(0x020A671Au);
        Funcs.FUN_020A48D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A671Au)) return;
        resume_23:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6700u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A673Cu, true);
        goto branch_214;
        // Result at most 2: the same tag check on R4's record picks R1, which becomes the second
        // argument to FUN_020A675C in place of 0.
        condtrue_108: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6700u, 2, true) + CPUTiming.FetchCycles(0x020A6720u, 2, true);
        ctx.R1 = Loads.Word(ctx.R4);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020A6758u);
        ctx.R0 = 0x05000004u;
        uint _cmpA213 = ctx.R1;
        uint _cmpB214 = ctx.R0;
        uint _cmpR216 = _cmpA213 - _cmpB214;
        ctx.N = unchecked((int)_cmpR216 < 0);
        ctx.Z = _cmpR216 == 0u;
        ctx.C = _cmpA213 >= _cmpB214;
        ctx.V = unchecked((int)((_cmpA213 ^ _cmpB214) & (_cmpA213 ^ _cmpR216)) < 0);
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020A672Eu, true);
            goto condfalse_212;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6720u, 3, true);
        ctx.R0 = Loads.Word(ctx.R4 + 4u);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
        ctx.R14 = 0x020A672Bu;
        Recomp.PushActiveCall(0x020A672Au);
        Funcs.FUN_020189D8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A672Au)) return;
        resume_28:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6720u, 2, true);
        ctx.R1 = ctx.R0;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A6730u, true);
        goto branch_215;
        condfalse_212: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6720u, 1, true);
        ctx.R1 = Loads.Word(ctx.R4 + 4u);
        branch_215: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6720u, 5, true);
        // Reload object+140 as R0. The flags from this add are overwritten before any branch reads
        // them.
        ctx.R0 = ctx.R5;
        uint ptr226 = ctx.R0;
        uint addend224 = 140u;
        uint result231 = ptr226 + addend224;
        ctx.N = unchecked((int)result231 < 0);
        ctx.Z = result231 == 0u;
        ctx.C = result231 < ptr226;
        ctx.V = unchecked((int)((ptr226 ^ result231) & (addend224 ^ result231)) < 0);
        ctx.R0 = result231;
        ctx.R0 = Loads.Word(ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A675Cu, true);
        ctx.R14 = 0x020A673Bu;
        Recomp.PushActiveCall(0x020A673Au);
        Funcs.FUN_020A675C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A673Au)) return;
        resume_36:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6720u, 1, true);
        // R6 holds FUN_020A675C's result here too, so both paths reach branch_214 with it in R6.
        ctx.R6 = ctx.R0;
        branch_214: ;
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6720u, 2, true) + CPUTiming.FetchCycles(0x020A6740u, 3, true);
        // The stack frame's base, where saved R1 sits, is passed as a buffer pointer. R4 keeps it,
        // because it is passed again to the next two calls.
        ctx.R4 = ctx.R13;
        ctx.R0 = ctx.R4;
        uint _loadBase234 = ctx.R6;
        uint _loadSum239 = 0u;
        uint _loadAddress240 = _loadBase234 + _loadSum239;
        ctx.N = unchecked((int)_loadAddress240 < 0);
        ctx.Z = _loadAddress240 == 0u;
        ctx.C = _loadAddress240 < _loadBase234;
        ctx.V = unchecked((int)((_loadBase234 ^ _loadAddress240) & (_loadSum239 ^ _loadAddress240)) < 0);
        ctx.R1 = _loadAddress240;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A67B4u, true);
        ctx.R14 = 0x020A6747u;
        Recomp.PushActiveCall(0x020A6746u);
        Funcs.FUN_020A67B4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6746u)) return;
        resume_43:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6740u, 4, true);
        // FUN_020B0008 receives the object in R0 and the same stack buffer in R1.
        ctx.R0 = ctx.R5;
        uint _loadBase243 = ctx.R4;
        uint _loadSum248 = 0u;
        uint _loadAddress249 = _loadBase243 + _loadSum248;
        ctx.N = unchecked((int)_loadAddress249 < 0);
        ctx.Z = _loadAddress249 == 0u;
        ctx.C = _loadAddress249 < _loadBase243;
        ctx.V = unchecked((int)((_loadBase243 ^ _loadAddress249) & (_loadSum248 ^ _loadAddress249)) < 0);
        ctx.R1 = _loadAddress249;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B0008u, true);
        ctx.R14 = 0x020A674Fu;
        Recomp.PushActiveCall(0x020A674Eu);
        Funcs.FUN_020B0008(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A674Eu)) return;
        resume_44:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020A6740u, 3, true);
        // Last call: FUN_020A414C gets the stack buffer in R0.
        uint _loadBase251 = ctx.R4;
        uint _loadSum256 = 0u;
        uint _loadAddress257 = _loadBase251 + _loadSum256;
        ctx.N = unchecked((int)_loadAddress257 < 0);
        ctx.Z = _loadAddress257 == 0u;
        ctx.C = _loadAddress257 < _loadBase251;
        ctx.V = unchecked((int)((_loadBase251 ^ _loadAddress257) & (_loadSum256 ^ _loadAddress257)) < 0);
        ctx.R0 = _loadAddress257;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020A414Cu, true);
        ctx.R14 = 0x020A6755u;
        Recomp.PushActiveCall(0x020A6754u);
        Funcs.FUN_020A414C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020A6754u)) return;
        resume_46:
        Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020A6740u, 2, true);
        uint _movValue259 = 1u;
        ctx.N = unchecked((int)_movValue259 < 0);
        ctx.Z = _movValue259 == 0u;
        ctx.R0 = _movValue259;
        uint oldSp260 = ctx.R13;
        uint alignedSp = oldSp260;
        // Restores R1–R7 from the frame. Slots the calls wrote into through the stack buffer come
        // back with whatever those calls left there.
        ctx.R1 = Memory.Read32(alignedSp);
        ctx.R2 = Memory.Read32(alignedSp + 4u);
        ctx.R3 = Memory.Read32(alignedSp + 8u);
        ctx.R4 = Memory.Read32(alignedSp + 12u);
        ctx.R5 = Memory.Read32(alignedSp + 16u);
        ctx.R6 = Memory.Read32(alignedSp + 20u);
        ctx.R7 = Memory.Read32(alignedSp + 24u);
        uint savedLr = Memory.Read32(alignedSp + 28u);
        Scheduler.Cycles -= CPUTiming.SequentialSaving(alignedSp, 8, false);
        ctx.R13 = oldSp260 + 32u;
        Scheduler.Cycles += CPUTiming.JumpCycles(savedLr, (savedLr & 1u) != 0u);
        // A popped return address other than the entry one means the saved LR slot was changed.
        // The code then dispatches on the new target.
        if ((savedLr & ~1u) != resumeMode) {
            uint returnTarget;
            uint _switch263 = savedLr & ~1u;
            // Targets that are this function's own branch labels re-enter it at that label. The
            // split at 0x020A671C only divides the six cases into two switches.
            if (_switch263 <= 0x020A671Cu) switch (_switch263) {
                case 0x020A6708u: goto condfalse_168;
                case 0x020A670Au: goto branch_171;
                case 0x020A671Cu: goto condtrue_108;
            } else switch (_switch263) {
                case 0x020A672Eu: goto condfalse_212;
                case 0x020A6730u: goto branch_215;
                case 0x020A673Cu: goto branch_214;
            }
            // Unsigned subtraction makes this a range test over [0x020A66C6, 0x020A66C6+150). For
            // example, 0x020A66D0 gives 10, which throws. Anything below 0x020A66C6 wraps to a
            // large value and passes through.
            if ((savedLr & ~1u) - 0x020A66C6u < 150u) throw Recomp.JumpError("FUN_020A66C4", 0x020A6756u, savedLr);
            // Any other target is entered through IndirectJump. TailJump then continues from the
            // return address that R14 held before that jump.
            returnTarget = ctx.R14;
            Recomp.IndirectJump(ctx, savedLr);
            Recomp.TailJump(ctx, returnTarget, resumeMode);
        }
        // CPSR bit 5 (Thumb state) is taken from the low bit of the popped return address. The
        // 0xFF mask lets the whole low byte be rewritten.
        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((savedLr & 1u) << 5), 0xFF);
    }
}
}
