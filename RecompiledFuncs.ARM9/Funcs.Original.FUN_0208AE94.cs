/*
 * Runs a guest routine that takes an object pointer in R0 and values in R1 and R2, and calls
 * FUN_02087190 with argument 100. If that result is signed-below R1 and a record chosen by the
 * word at 0x021A5C98+100 passes a type-byte check and a flag check, it calls FUN_02087700, then
 * FUN_02087204 with code 73, then FUN_0208951C, and stores 10 and 1 into the object. Any failed
 * check stores 10 and 0 instead, and calls FUN_02087204 with code 92 when R2 was 1. R3-R7 and LR
 * are kept in a 24-byte frame on the guest stack, and both exits restore them. Each call is
 * wrapped in PushActiveCall/PopActiveCall so that a pending resume can re-enter at the label after
 * it.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// ARM @ 0x0208AE94.
            /// </summary>
            public static void FUN_0208AE94(RecompContext ctx)
            {
                NoteEntry(0x0208AE94);
                // The caller's return address without the Thumb bit; each exit compares the popped
                // return address with it to tell a plain return from a jump elsewhere.
                uint savedIdentity = ctx.R14 & ~1u;
                // When a call chain is being resumed, control goes straight to the label after the
                // matching call site and skips the prologue, so the frame already on the guest
                // stack is reused.
                if (HasPendingResume) {
                    if (TakePendingResume(0x0208AEA2)) goto label_0208AEA2;
                    if (TakePendingResume(0x0208AED8)) goto label_0208AED8;
                    if (TakePendingResume(0x0208AEE4)) goto label_0208AEE4;
                    if (TakePendingResume(0x0208AEEC)) goto label_0208AEEC;
                    if (TakePendingResume(0x0208AEF4)) goto label_0208AEF4;
                    if (TakePendingResume(0x0208AF0C)) goto label_0208AF0C;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AE80, 6, true) + CPUTiming.FetchCycles(0x0208AEA0, 1, true);
                NoteBlock(ctx, 0x0208AE94);
                // Pending scheduler events are serviced before any guest state is touched, once
                // the accumulated cycles reach NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0208AE94);
                }
                var sp = ctx.R13;
                // Six words go to SP-24 and upward: R3 to R7, then LR at offset 20. Both exits
                // read them back in this order, so the layout must stay in step with them.
                var eventParams = sp - 24u;
                Write32(eventParams,      ctx.R3);
                Write32(eventParams+4u,   ctx.R4);
                Write32(eventParams+8u,   ctx.R5);
                Write32(eventParams+12u,  ctx.R6);
                Write32(eventParams+16u,  ctx.R7);
                Write32(eventParams+20u,  ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(eventParams, 6, true);
                ctx.R13 = sp - 24u;
                // R5 keeps the caller's R0 as the base of the fields written at offsets 14, 16 and
                // 20. R4 keeps the caller's R1 for the comparison after the first call, and R0
                // becomes the argument 100.
                ctx.R5 = ctx.R0;
                ctx.R0 = 100;
                ctx.R4 = ctx.R1;
                var dataIndex = ctx.R2;
                var cursorScriptOffset = dataIndex + 0u;
                // Adding zero acts as a flag-setting move: N and Z follow R2, while C and V come
                // out false. R6 holds the caller's R2 until the failure path tests it against 1.
                ctx.N = (int)cursorScriptOffset < 0;
                ctx.Z = cursorScriptOffset == 0u;
                ctx.C = cursorScriptOffset < dataIndex;
                ctx.V = (int)((dataIndex ^ cursorScriptOffset) & (0u ^ cursorScriptOffset)) < 0;
                ctx.R6 = cursorScriptOffset;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087190, true);
                // The return address has bit 0 set (0x0208AEA2 | 1) to mark Thumb code, while
                // PushActiveCall records the even address used as the resume key.
                ctx.R14 = 0x0208AEA3u;
                PushActiveCall(0x0208AEA2);
                Funcs.FUN_02087190(ctx);
                PopActiveCall();
                // If the callee started an unwind and this site is not the resume point, the
                // function returns at once without popping its frame.
                if (IsUnwinding && !TryResumeAt(0x0208AEA2)) return;
                label_0208AEA2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEA0, 2, true);
                var _retSlot = ctx.R0;
                var _retSlotBase = ctx.R4;
                var _retSlotTail = _retSlot - _retSlotBase;
                ctx.N = (int)_retSlotTail < 0;
                ctx.V = (int)((_retSlot ^ _retSlotBase) & (_retSlot ^ _retSlotTail)) < 0;
                // N equal to V after R0 - R4 is the signed greater-or-equal test. For example, R0
                // = 5 and R4 = 3 give 2 with N and V clear, so control jumps to the failure path;
                // only a result below R4 goes on.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AEF4, true);
                    goto label_0208AEF4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEA0, 11, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208AF10);
                ctx.R7 = 0x021A5C98;
                ctx.R1 = 176;
                // The word at 0x021A5C98 + 100 selects a record spaced 176 bytes apart, so a value
                // of 2 gives offset 352 into the byte tables at 0x021A5EF5 and 0x021A5F2C.
                ctx.R0 = Word(ctx.R7+100u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208AF14);
                ctx.R2 = 0x021A5EF5;
                var _engineBase = ctx.R0 * ctx.R1;
                ctx.R1 = _engineBase;
                ctx.R2 = Read8(ctx.R2+ctx.R1);
                // Adding 253 and keeping the low byte subtracts 3 modulo 256, and the unsigned
                // higher-than-1 test then lets only bytes 3 and 4 through. For example, 4 gives 1
                // and goes on, 5 gives 2 and branches, and 2 wraps to 255 and branches.
                ctx.R2 = ctx.R2 + 253u;
                ctx.R2 = ctx.R2 << 24;
                ctx.R2 = ctx.R2 >> 24;
                var _typeCmp = ctx.R2;
                var _typeImm = 1u;
                var _typeTail = _typeCmp - _typeImm;
                ctx.Z = _typeTail == 0u;
                ctx.C = _typeCmp >= _typeImm;
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AEF4, true);
                    goto label_0208AEF4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEA0, 2, true) + CPUTiming.FetchCycles(0x0208AEC0, 7, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208AF18);
                ctx.R2 = 0x021A5F2C;
                // The byte from the second table, doubled, indexes a table of halfwords at
                // 0x02107580. The halfword stays in R1, and a copy goes to R3 for the bit tests.
                ctx.R1 = Read8(ctx.R2+ctx.R1);
                ctx.R2 = ctx.R1 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0208AF1C);
                ctx.R1 = 0x02107580;
                ctx.R1 = Halfword(ctx.R1+ctx.R2);
                ctx.R2 = 2;
                var _procFlags = ctx.R1;
                var _procFlagsZero = 0u;
                var _procFlagsTail = _procFlags + _procFlagsZero;
                ctx.V = (int)((_procFlags ^ _procFlagsTail) & (_procFlagsZero ^ _procFlagsTail)) < 0;
                ctx.R3 = _procFlagsTail;
                var _busyMask = ctx.R3 & ctx.R2;
                ctx.Z = _busyMask == 0u;
                // Bit 1 of the halfword must be set, or the failure path is taken.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AEF4, true);
                    goto label_0208AEF4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEC0, 3, true);
                // Shifting 2 left by 14 gives 0x8000, so the next test requires bit 15 of the
                // halfword to be clear. C takes bit 18 of R2, the last bit shifted out, which is
                // zero here.
                var _procFlags12 = ctx.R2 << 14;
                ctx.C = (ctx.R2 & 0x40000u) != 0u;
                ctx.R2 = _procFlags12;
                var _cursorActive = ctx.R1 & ctx.R2;
                ctx.N = (int)_cursorActive < 0;
                ctx.Z = _cursorActive == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AEF4, true);
                    goto label_0208AEF4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEC0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087700, true);
                ctx.R14 = 0x0208AED9u;
                PushActiveCall(0x0208AED8);
                // FUN_02087700 is entered with R0 still holding the selector word, R1 the
                // halfword, R2 0x8000 and R3 the halfword copy.
                Funcs.FUN_02087700(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0208AED8)) return;
                label_0208AED8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEC0, 4, true) + CPUTiming.FetchCycles(0x0208AEE0, 2, true);
                ctx.R0 = Word(ctx.R7+100u);
                // R4 is set to 1 here and, as a callee-saved register, is later stored as the
                // halfword at R5+20 and R5+16 after the following calls.
                ctx.R4 = 1;
                ctx.R1 = 1;
                // Code 73 goes in R2, with R0 reloaded from the selector word and R1 set to 1.
                var _eventCode = 73u;
                ctx.N = (int)_eventCode < 0;
                ctx.Z = _eventCode == 0u;
                ctx.R2 = _eventCode;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204, true);
                ctx.R14 = 0x0208AEE5u;
                PushActiveCall(0x0208AEE4);
                Funcs.FUN_02087204(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0208AEE4)) return;
                label_0208AEE4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEE0, 4, true);
                Write16(ctx.R5+20u, (ushort)ctx.R4);
                ctx.R0 = Word(ctx.R7+100u);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0208951C, true);
                ctx.R14 = 0x0208AEEDu;
                PushActiveCall(0x0208AEEC);
                Funcs.FUN_0208951C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0208AEEC)) return;
                label_0208AEEC:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208AEE0, 4, true);
                var _resultKindImm = 10u;
                ctx.N = (int)_resultKindImm < 0;
                ctx.Z = _resultKindImm == 0u;
                ctx.R0 = _resultKindImm;
                // On success, 10 goes into the byte at R5+14 and 1 into the halfword at R5+16. The
                // failure path writes the same byte but 0 in the halfword.
                Write8(ctx.R5+14u, (byte)ctx.R0);
                Write16(ctx.R5+16u, (ushort)ctx.R4);
                var _sp10 = ctx.R13;
                var _sp10Base = _sp10;
                // The epilogue reloads R3 to R7 and the saved LR from the frame, then releases its
                // 24 bytes.
                ctx.R3 = Read32(_sp10Base);
                ctx.R4 = Read32(_sp10Base+4u);
                ctx.R5 = Read32(_sp10Base+8u);
                ctx.R6 = Read32(_sp10Base+12u);
                ctx.R7 = Read32(_sp10Base+16u);
                var _spRetAddr = Read32(_sp10Base+20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_sp10Base, 6, false);
                var _spRetEnd = _sp10 + 24u;
                ctx.R13 = _spRetEnd;
                Scheduler.Cycles += CPUTiming.JumpCycles(_spRetAddr, (_spRetAddr & 1u) != 0);
                // A return address equal to savedIdentity is an ordinary return, and any other is
                // handled as a jump. The two labels of this function are entered directly, other
                // addresses in 0x0208AE96..0x0208AF1F raise JumpError, and outside targets go
                // through IndirectJump followed by TailJump.
                if ((_spRetAddr & ~1u) != savedIdentity) {
                    switch (_spRetAddr & ~1u) {
                        case 0x0208AEF4u: goto label_0208AEF4;
                        case 0x0208AF0Cu: goto label_0208AF0C;
                    }
                    if ((_spRetAddr & ~1u) - 0x0208AE96u < 0x8Au) { throw JumpError("FUN_0208AE94", 0x0208AEF2u, _spRetAddr); }
                    var _tailJumpTarget = ctx.R14;
                    IndirectJump(ctx, _spRetAddr);
                    TailJump(ctx, _tailJumpTarget, savedIdentity);
                }
                // Bit 5 of CPSR (the Thumb state bit) is cleared, then set from bit 0 of the
                // return address, so an odd return address resumes in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_spRetAddr & 1u) << 5, 0xFF);
                return;
                label_0208AEF4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AEE0, 6, true);
                // The failure path is reached from each failed check above and stores byte 10 at
                // R5+14 and halfword 0 at R5+16.
                ctx.R0 = 10;
                Write8(ctx.R5+14u, (byte)ctx.R0);
                ctx.R0 = 0;
                Write16(ctx.R5+16u, (ushort)ctx.R0);
                var _loopResumeRemaining = ctx.R6;
                var _loopCompareRemaining = 1u;
                var _loopRemainingTail = _loopResumeRemaining - _loopCompareRemaining;
                ctx.N = (int)_loopRemainingTail < 0;
                ctx.Z = _loopRemainingTail == 0u;
                ctx.C = _loopResumeRemaining >= _loopCompareRemaining;
                ctx.V = (int)((_loopResumeRemaining ^ _loopCompareRemaining) & (_loopResumeRemaining ^ _loopRemainingTail)) < 0;
                // FUN_02087204 is called again only when the caller's R2, kept in R6, equals
                // exactly 1, with code 92 and R1 = 1. Any other value, 0 included, goes straight
                // to the epilogue.
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0208AF0C, true);
                }
                else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0208AF00, 6, true) + CPUTiming.ReadWordCycles(0x0208AF10);
                    ctx.R0 = 0x021A5C98;
                    ctx.R1 = 1;
                    ctx.R0 = Word(ctx.R0+100u);
                    var _selectedEventCode = 92u;
                    ctx.N = (int)_selectedEventCode < 0;
                    ctx.Z = _selectedEventCode == 0u;
                    ctx.R2 = _selectedEventCode;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02087204, true);
                    ctx.R14 = 0x0208AF0Du;
                    PushActiveCall(0x0208AF0C);
                    Funcs.FUN_02087204(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0208AF0C)) return;
                }
                label_0208AF0C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0208AF00, 1, true);
                // The second epilogue matches the first and is reached after the code-92 call,
                // directly when R6 is not 1, or by a resume at 0x0208AF0C.
                var _spRec2 = ctx.R13;
                var _spRec2Base = _spRec2;
                ctx.R3 = Read32(_spRec2Base);
                ctx.R4 = Read32(_spRec2Base+4u);
                ctx.R5 = Read32(_spRec2Base+8u);
                ctx.R6 = Read32(_spRec2Base+12u);
                ctx.R7 = Read32(_spRec2Base+16u);
                var _spRec2ReturnTarget = Read32(_spRec2Base+20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_spRec2Base, 6, false);
                var _spRec2End = _spRec2 + 24u;
                ctx.R13 = _spRec2End;
                Scheduler.Cycles += CPUTiming.JumpCycles(_spRec2ReturnTarget, (_spRec2ReturnTarget & 1u) != 0);
                if ((_spRec2ReturnTarget & ~1u) != savedIdentity) {
                    switch (_spRec2ReturnTarget & ~1u) {
                        case 0x0208AEF4u: goto label_0208AEF4;
                        case 0x0208AF0Cu: goto label_0208AF0C;
                    }
                    // The in-function range check and the jump handling match the first exit, with
                    // 0x0208AF0C as the reported site.
                    if ((_spRec2ReturnTarget & ~1u) - 0x0208AE96u < 0x8Au) { throw JumpError("FUN_0208AE94", 0x0208AF0Cu, _spRec2ReturnTarget); }
                    var _rec2TailTarget = ctx.R14;
                    IndirectJump(ctx, _spRec2ReturnTarget);
                    TailJump(ctx, _rec2TailTarget, savedIdentity);
                }
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (_spRec2ReturnTarget & 1u) << 5, 0xFF);
            }
        }
    }
}
