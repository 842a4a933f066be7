/*
 * Runs a guest Thumb routine on the object in R0. It sets bit 31 of the object's word at offset 4
 * and does nothing more if that bit was already set. Otherwise it makes an optional call through
 * the pointer at offset 0x20. Next it walks two arrays of 8-byte entries, calling FUN_020AB930 on
 * each entry with the R1 argument, and then calls FUN_020ABB38 and FUN_020ABB24. R3-R7 and the
 * return address sit in an emulated stack frame for the whole run. The popped return address
 * decides whether control returns, resumes a local label or jumps elsewhere.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static LibRecomp.ARM9.Stores;
using static NTRModern.ARM9.Memory;        // 32-bit loads/stores
using static NTRModern.ARM9.Scheduler;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using System.Runtime.Intrinsics;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x020AA548 - 0x020AA5B0
            public static void FUN_020AA548(RecompContext ctx)
            {
                NoteEntry(0x020AA548);
                // The caller's return address with the Thumb bit cleared. The epilogue compares
                // the popped return address against it to recognise an ordinary return to the
                // caller.
                uint localRecompFrame = ctx.R14 & ~1u;
                // When the scheduler holds a pending resume for one of these internal addresses,
                // execution re-enters at that label. With none pending it starts at the top.
                if (HasPendingResume && TakePendingResume(0x020AA56A)) goto L_020AA56A;
                if (HasPendingResume && TakePendingResume(0x020AA570)) goto L_020AA570;
                if (HasPendingResume && TakePendingResume(0x020AA57C)) goto L_020AA57C;
                if (HasPendingResume && TakePendingResume(0x020AA57E)) goto L_020AA57E;
                if (HasPendingResume && TakePendingResume(0x020AA588)) goto L_020AA588;
                if (HasPendingResume && TakePendingResume(0x020AA594)) goto L_020AA594;
                if (HasPendingResume && TakePendingResume(0x020AA596)) goto L_020AA596;
                if (HasPendingResume && TakePendingResume(0x020AA5A6)) goto L_020AA5A6;
                if (HasPendingResume && TakePendingResume(0x020AA5AE)) goto L_020AA5AE;
                // Fetch cost is charged before the event check, so a due scheduler event is
                // handled before the block touches any guest registers or memory.
                Scheduler.Cycles += FetchCycles(0x020AA540u, 9, true);
                NoteBlock(ctx, 0x020AA548);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AA548);
                // -- block at 020AA548 --
                {
                    // Pushes R3-R7 and R14 as one 24-byte frame, lowest register at the lowest
                    // address, and the epilogue reads the same layout. SequentialSaving subtracts
                    // a saving for the consecutive stores.
                    uint _old_sp_ = ctx.R13;
                    uint _new_sp_ = _old_sp_ - 24u;
                    ctx.R13 = _new_sp_;
                    Write32(_new_sp_, ctx.R3);
                    Write32(_new_sp_ + 4, ctx.R4);
                    Write32(_new_sp_ + 8, ctx.R5);
                    Write32(_new_sp_ + 12, ctx.R6);
                    Write32(_new_sp_ + 16, ctx.R7);
                    Write32(_new_sp_ + 20, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(_new_sp_, 6, true);
                }
                // R4 keeps the object pointer for the rest of the function, since R0 is reused for
                // the arguments and results of every call.
                ctx.R4 = ctx.R0;
                ctx.R2 = Word(ctx.R4 + 0x4);
                ctx.R0 = 2u;
                // 2 << 30 gives 0x80000000, the mask for bit 31 of the word at offset 4.
                ctx.R0 = ctx.R0 << 30;
                ctx.R3 = ctx.R2;
                {
                    // Copies R1 into R7 so it survives the calls below; it goes back out as R1 to
                    // each FUN_020AB930 call and as R0 to FUN_020ABB24. Only C and V are updated
                    // by this copy.
                    uint RN = ctx.R1;
                    uint SHIFTOP = 0u;
                    uint res = RN + SHIFTOP;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R7 = res;
                }
                {
                    uint result = ctx.R3 & ctx.R0;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                }
                // If bit 31 is already set, the body is skipped and the function only restores its
                // frame, so a second call on the same object does nothing. For example, 0x80000003
                // & 0x80000000 is nonzero and branches out.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020AA5AEu, true);
                    goto L_020AA5AE;
                }
                Scheduler.Cycles += FetchCycles(0x020AA540u, 3, true) + FetchCycles(0x020AA560u, 2, true);
                // Sets bit 31 and stores it back before any callee runs, keeping the other bits. A
                // nested call on the same object made by a callee therefore takes the early exit.
                ctx.R0 = ctx.R0 | ctx.R2;
                Write32(ctx.R4 + 0x4, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 0x20);
                {
                    uint RN = ctx.R0;
                    uint SHIFTOP = 0u;
                    uint res = RN - SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = RN >= SHIFTOP;
                    ctx.V = (int)(((RN ^ SHIFTOP) & (RN ^ res)) & 0x80000000) != 0;
                }
                // A zero pointer at offset 0x20 skips the indirect call and goes straight to the
                // array loops.
                if (ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020AA56Au, true);
                    goto L_020AA56A;
                }
                {
                    Scheduler.Cycles += FetchCycles(0x020AA560u, 3, true);
                    // The callee address comes from offset 12 of the table whose address is the
                    // first word of the object at offset 0x20. That object stays in R0, and the
                    // unchanged R1 is its second argument.
                    ctx.R2 = Word(ctx.R0);
                    ctx.R2 = Word(ctx.R2 + 12);
                    uint target = ctx.R2;
                    // The return address has bit 0 set, so the return lands in Thumb state.
                    ctx.R14 = 0x020AA56Bu;
                    Scheduler.Cycles += JumpCycles(target, (target & 1) != 0);
                    ctx.R14 = 0x020AA56Bu;
                    // Dispatches by guest address. If the callee leaves the context unwinding and
                    // TryResumeAt declines, this function returns at once with its frame still on
                    // the emulated stack.
                    LookupFunc(target)(ctx);
                    if (IsUnwinding)
                    {
                        if (!TryResumeAt(0x020AA56A)) return;
                    }
                }
            L_020AA56A: // local
                Scheduler.Cycles += FetchCycles(0x020AA560u, 3, true);
                // R6 is read once from offset 0x28, and both loop counts are read through it.
                // Later changes to offset 0x28 by callees are not seen here, but changes to the
                // counts themselves are.
                ctx.R6 = Word(ctx.R4 + 0x28);
                ctx.R5 = 0;
                Scheduler.Cycles += JumpCycles(0x020AA57Eu, true);
                goto L_020AA57E;
            L_020AA570: // local
                Scheduler.Cycles += FetchCycles(0x020AA560u, 6, true);
                NoteBlock(ctx, 0x020AA570);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AA570);
                // -- block at 020AA570 --
                ctx.R1 = Word(ctx.R4 + 0x2C);
                // Each entry is 8 bytes, so index 3 addresses base plus 24. The base is reread
                // from offset 0x2C on each pass.
                ctx.R0 = ctx.R5 << 3;
                ctx.R0 = ctx.R1 + ctx.R0;
                {
                    // R1 is set from R7 before every call because argument registers are not
                    // preserved across calls.
                    uint RN = ctx.R7;
                    uint SHIFTOP = 0u;
                    uint res = RN + SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += JumpCycles(0x020AB930u, true);
                ctx.R14 = 0x020AA57Du;
                PushActiveCall(0x020AA57Cu);
                Funcs.FUN_020AB930(ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x020AA57C)) return;
                }
            L_020AA57C: // local
                Scheduler.Cycles += FetchCycles(0x020AA560u, 1, true);
                ctx.R5 = ctx.R5 + 1u;
            L_020AA57E: // local
                Scheduler.Cycles += FetchCycles(0x020AA560u, 1, true) + FetchCycles(0x020AA580u, 2, true);
                // Loop test: the count at offset 0x50 of the R6 object is reread on every pass,
                // and entry to the loop goes through this test first.
                ctx.R0 = Word(ctx.R6 + 0x50);
                {
                    uint RN = ctx.R5;
                    uint SHIFTOP = ctx.R0;
                    uint res = RN - SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.V = (int)(((RN ^ SHIFTOP) & (RN ^ res)) & 0x80000000) != 0;
                }
                // N != V is a signed less-than, so a count of zero or a negative count runs no
                // iterations. With count 2, indices 0 and 1 run; then 2 - 2 = 0 gives N = V =
                // false and the loop ends.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020AA570u, true);
                    goto L_020AA570;
                }
                Scheduler.Cycles += FetchCycles(0x020AA580u, 2, true);
                // The index restarts at zero for the second array, whose base is at offset 0x30 of
                // the object and whose count is at offset 0x58 of the R6 object.
                ctx.R5 = 0;
                Scheduler.Cycles += JumpCycles(0x020AA596u, true);
                goto L_020AA596;
            L_020AA588: // local
                Scheduler.Cycles += FetchCycles(0x020AA580u, 6, true);
                NoteBlock(ctx, 0x020AA588);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AA588);
                // -- block at 020AA588 --
                ctx.R1 = Word(ctx.R4 + 0x30);
                ctx.R0 = ctx.R5 << 3;
                ctx.R0 = ctx.R1 + ctx.R0;
                {
                    uint RN = ctx.R7;
                    uint SHIFTOP = 0u;
                    uint res = RN + SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += JumpCycles(0x020AB930u, true);
                ctx.R14 = 0x020AA595u;
                PushActiveCall(0x020AA594u);
                Funcs.FUN_020AB930(ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x020AA594)) return;
                }
            L_020AA594: // local
                Scheduler.Cycles += FetchCycles(0x020AA580u, 1, true);
                ctx.R5 = ctx.R5 + 1u;
            L_020AA596: // local
                Scheduler.Cycles += FetchCycles(0x020AA580u, 3, true);
                ctx.R0 = Word(ctx.R6 + 0x58);
                {
                    uint RN = ctx.R5;
                    uint SHIFTOP = ctx.R0;
                    uint res = RN - SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.V = (int)(((RN ^ SHIFTOP) & (RN ^ res)) & 0x80000000) != 0;
                }
                // Same signed less-than test as the first loop, against the count at offset 0x58.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += JumpCycles(0x020AA588u, true);
                    goto L_020AA588;
                }
                Scheduler.Cycles += FetchCycles(0x020AA580u, 2, true) + FetchCycles(0x020AA5A0u, 3, true);
                {
                    // Passes the word at offset 0x14 plus 0x44 as R0 and the object itself as R1;
                    // for example, 0x02100000 gives 0x02100044. The flags set by this add are not
                    // read before the call.
                    ctx.R0 = Word(ctx.R4 + 0x14);
                    ctx.R1 = ctx.R4;
                    uint RN = ctx.R0;
                    uint SHIFTOP = 0x44;
                    uint res = RN + SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R0 = res;
                }
                Scheduler.Cycles += JumpCycles(0x020ABB38u, true);
                ctx.R14 = 0x020AA5A7u;
                PushActiveCall(0x020AA5A6u);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x020AA5A6)) return;
                }
            L_020AA5A6: // local
                Scheduler.Cycles += FetchCycles(0x020AA5A0u, 4, true);
                {
                    // The final call takes the saved R1 argument in R0 and the object in R1, the
                    // reverse of the array calls' order.
                    ctx.R0 = ctx.R7;
                    uint RN = ctx.R4;
                    uint SHIFTOP = 0u;
                    uint res = RN + SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += JumpCycles(0x020ABB24u, true);
                ctx.R14 = 0x020AA5AFu;
                PushActiveCall(0x020AA5AEu);
                Funcs.FUN_020ABB24(ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x020AA5AE)) return;
                }
            L_020AA5AE: // local
                uint _target_;
                {
                    Scheduler.Cycles += 1L + FetchCycles(0x020AA5A0u, 1, true);
                    // Pops the frame pushed at entry, with the saved R14 becoming the jump target
                    // rather than a register value.
                    uint _cur_sp_ = ctx.R13;
                    uint _read_sp_ = _cur_sp_;
                    ctx.R3 = Read32(_read_sp_);
                    ctx.R4 = Read32(_read_sp_ + 4);
                    ctx.R5 = Read32(_read_sp_ + 8);
                    ctx.R6 = Read32(_read_sp_ + 12);
                    ctx.R7 = Read32(_read_sp_ + 16);
                    _target_ = Read32(_read_sp_ + 20);
                    Scheduler.Cycles -= SequentialSaving(_read_sp_, 6, false);
                    ctx.R13 = _cur_sp_ + 24;
                    Scheduler.Cycles += JumpCycles(_target_, (_target_ & 1) != 0);
                    // The common case: the saved return address matches the caller's, so the
                    // function finishes through EXIT.
                    if ((_target_ & ~1u) == localRecompFrame) goto EXIT;
                    // A return address equal to one of these labels continues inside this
                    // function.
                    switch (_target_ & ~1u)
                    {
                    case 0x020AA56Au:
                        {
                            goto L_020AA56A;
                        }
                    case 0x020AA570u:
                        {
                            goto L_020AA570;
                        }
                    case 0x020AA57Eu:
                        {
                            goto L_020AA57E;
                        }
                    case 0x020AA588u:
                        {
                            goto L_020AA588;
                        }
                    case 0x020AA596u:
                        {
                            goto L_020AA596;
                        }
                    case 0x020AA5AEu:
                        {
                            goto L_020AA5AE;
                        }
                    }
                    // Any other address inside this function's body is not a valid resume point
                    // and raises JumpError. Addresses outside it, including the entry address
                    // 0x020AA548 itself, go through IndirectJump and TailJump.
                    if ((_target_ & ~1u) >= 0x020AA54Au && (_target_ & ~1u) < 0x020AA5B0u) throw JumpError("FUN_020AA548", 0x020AA5AEu, _target_);
                    // R14 is captured before IndirectJump, so TailJump gets the link value as it
                    // stood here together with the caller's frame.
                    uint recompLinkReg = ctx.R14;
                    IndirectJump(ctx, _target_);
                    TailJump(ctx, recompLinkReg, localRecompFrame);
                }
            // The CPSR Thumb bit (bit 5) is set from bit 0 of the return address.
            EXIT:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target_ & 0x1u) << 5), 0xFF);
            }
        }
    }
}
