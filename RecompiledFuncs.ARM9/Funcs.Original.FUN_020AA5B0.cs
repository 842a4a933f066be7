/*
 * Runs a guest Thumb routine on the object in R0, setting bit 31 of its word at offset 4 and
 * returning at once if that bit was already set. Otherwise it calls FUN_020AB930 for each 8-byte
 * entry of the array at offset 0x28, with the count at offset 0x2C, passing the R1 argument. It
 * then calls FUN_020ABB38 and FUN_020ABB24 with the object. R4-R6 and the return address live in a
 * 16-byte emulated stack frame, and the popped return address decides whether to return, resume a
 * local label or jump elsewhere. After each call, an unwinding context can end the function early.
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
            // 0x020AA5B0 - 0x020AA5F2
            public static void FUN_020AA5B0(RecompContext ctx)
            {
                NoteEntry(0x020AA5B0);
                // The caller's return address without the Thumb bit, matched against the popped
                // address in the epilogue.
                uint localRecompFrame = ctx.R14 & ~1u;
                // A pending resume can enter at the loop block, a post-call point, the loop test
                // or the epilogue instead of the top.
                if (HasPendingResume && TakePendingResume(0x020AA5CA)) goto L_020AA5CA;
                if (HasPendingResume && TakePendingResume(0x020AA5D6)) goto L_020AA5D6;
                if (HasPendingResume && TakePendingResume(0x020AA5D8)) goto L_020AA5D8;
                if (HasPendingResume && TakePendingResume(0x020AA5E8)) goto L_020AA5E8;
                if (HasPendingResume && TakePendingResume(0x020AA5F0)) goto L_020AA5F0;
                // Fetch cost is charged before the event check, so a due scheduler event runs
                // before any guest state changes.
                Scheduler.Cycles += FetchCycles(0x020AA5A0u, 8, true) + FetchCycles(0x020AA5C0u, 1, true);
                NoteBlock(ctx, 0x020AA5B0);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AA5B0);
                // -- block at 020AA5B0 --
                {
                    // Frame layout is R4, R5, R6, R14 at offsets 0, 4, 8, 12, and the epilogue
                    // reads the same offsets.
                    uint _old_sp_ = ctx.R13;
                    uint _new_sp_ = _old_sp_ - 16u;
                    ctx.R13 = _new_sp_;
                    Write32(_new_sp_, ctx.R4);
                    Write32(_new_sp_ + 4, ctx.R5);
                    Write32(_new_sp_ + 8, ctx.R6);
                    Write32(_new_sp_ + 12, ctx.R14);
                    Scheduler.Cycles -= SequentialSaving(_new_sp_, 4, true);
                }
                // R5 keeps the object and R6 the second argument across all calls, since R0 and R1
                // are reloaded for each call.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R1 = Word(ctx.R5 + 0x4);
                ctx.R0 = 2u;
                // 2 << 30 gives 0x80000000, the mask for bit 31.
                ctx.R0 = ctx.R0 << 30;
                {
                    uint RN = ctx.R1;
                    uint SHIFTOP = 0u;
                    uint res = RN + SHIFTOP;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R2 = res;
                }
                {
                    uint result = ctx.R2 & ctx.R0;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                }
                // If bit 31 is already set, the code skips straight to the epilogue, so repeated
                // calls on one object run the body once. For example, 0x80000010 & 0x80000000 is
                // nonzero.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += JumpCycles(0x020AA5F0u, true);
                    goto L_020AA5F0;
                }
                Scheduler.Cycles += FetchCycles(0x020AA5C0u, 4, true);
                // Sets bit 31 and stores it back before any callee runs, keeping the other bits;
                // for example, 0x10 becomes 0x80000010.
                ctx.R0 = ctx.R0 | ctx.R1;
                Write32(ctx.R5 + 0x4, ctx.R0);
                // The loop index starts at zero and the loop is entered at its test, so an empty
                // array makes no calls.
                ctx.R4 = 0;
                Scheduler.Cycles += JumpCycles(0x020AA5D8u, true);
                goto L_020AA5D8;
            L_020AA5CA: // local
                Scheduler.Cycles += FetchCycles(0x020AA5C0u, 6, true);
                NoteBlock(ctx, 0x020AA5CA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x020AA5CA);
                // -- block at 020AA5CA --
                ctx.R1 = Word(ctx.R5 + 0x28);
                // Entries are 8 bytes, so index 2 addresses base plus 16. The base is reread from
                // offset 0x28 on each pass.
                ctx.R0 = ctx.R4 << 3;
                ctx.R0 = ctx.R1 + ctx.R0;
                {
                    // R1 is set from R6 for every call because argument registers are not
                    // preserved across calls.
                    uint RN = ctx.R6;
                    uint SHIFTOP = 0u;
                    uint res = RN + SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += JumpCycles(0x020AB930u, true);
                ctx.R14 = 0x020AA5D7u;
                PushActiveCall(0x020AA5D6u);
                Funcs.FUN_020AB930(ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x020AA5D6)) return;
                }
            L_020AA5D6: // local
                Scheduler.Cycles += FetchCycles(0x020AA5C0u, 1, true);
                ctx.R4 = ctx.R4 + 1u;
            L_020AA5D8: // local
                Scheduler.Cycles += FetchCycles(0x020AA5C0u, 3, true);
                // The count is reread from offset 0x2C on every pass, so callees that change it
                // change the loop length.
                ctx.R0 = Word(ctx.R5 + 0x2c);
                {
                    uint RN = ctx.R4;
                    uint SHIFTOP = ctx.R0;
                    // Only C is computed; C set means index >= count as unsigned, which ends the
                    // loop. With count 3, indices 0, 1 and 2 run.
                    ctx.C = RN >= SHIFTOP;
                }
                if (!ctx.C)
                {
                    Scheduler.Cycles += JumpCycles(0x020AA5CAu, true);
                    goto L_020AA5CA;
                }
                Scheduler.Cycles += FetchCycles(0x020AA5C0u, 1, true) + FetchCycles(0x020AA5E0u, 4, true);
                {
                    // R0 becomes the word at offset 0x14 plus 0x44 and R1 the object; the
                    // resulting flags are not read.
                    ctx.R0 = Word(ctx.R5 + 0x14);
                    ctx.R1 = ctx.R5;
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
                ctx.R14 = 0x020AA5E9u;
                PushActiveCall(0x020AA5E8u);
                Funcs.FUN_020ABB38(ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x020AA5E8)) return;
                }
            L_020AA5E8: // local
                Scheduler.Cycles += FetchCycles(0x020AA5E0u, 4, true);
                {
                    // The last call receives the second argument in R0 and the object in R1.
                    ctx.R0 = ctx.R6;
                    uint RN = ctx.R5;
                    uint SHIFTOP = 0u;
                    uint res = RN + SHIFTOP;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < RN;
                    ctx.V = (int)(((RN ^ res) & (SHIFTOP ^ res)) & 0x80000000) != 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += JumpCycles(0x020ABB24u, true);
                ctx.R14 = 0x020AA5F1u;
                PushActiveCall(0x020AA5F0u);
                Funcs.FUN_020ABB24(ctx);
                PopActiveCall();
                if (IsUnwinding)
                {
                    if (!TryResumeAt(0x020AA5F0)) return;
                }
            L_020AA5F0: // local
                uint _target_;
                {
                    Scheduler.Cycles += 1L + FetchCycles(0x020AA5E0u, 1, true);
                    // Restores R4-R6 and takes the saved R14 as the jump target.
                    uint _cur_sp_ = ctx.R13;
                    uint _read_sp_ = _cur_sp_;
                    ctx.R4 = Read32(_read_sp_);
                    ctx.R5 = Read32(_read_sp_ + 4);
                    ctx.R6 = Read32(_read_sp_ + 8);
                    _target_ = Read32(_read_sp_ + 12);
                    Scheduler.Cycles -= SequentialSaving(_read_sp_, 4, false);
                    ctx.R13 = _cur_sp_ + 16;
                    Scheduler.Cycles += JumpCycles(_target_, (_target_ & 1) != 0);
                    // An ordinary return to the caller leaves through EXIT.
                    if ((_target_ & ~1u) == localRecompFrame) goto EXIT;
                    switch (_target_ & ~1u)
                    {
                    case 0x020AA5CAu:
                        {
                            goto L_020AA5CA;
                        }
                    case 0x020AA5D8u:
                        {
                            goto L_020AA5D8;
                        }
                    case 0x020AA5F0u:
                        {
                            goto L_020AA5F0;
                        }
                    }
                    // Addresses inside the function body that match no label raise JumpError.
                    // Addresses outside it, the entry address included, go through IndirectJump
                    // and TailJump.
                    if ((_target_ & ~1u) >= 0x020AA5B2u && (_target_ & ~1u) < 0x020AA5F2u) throw JumpError("FUN_020AA5B0", 0x020AA5F0u, _target_);
                    uint recompLinkReg = ctx.R14;
                    IndirectJump(ctx, _target_);
                    TailJump(ctx, recompLinkReg, localRecompFrame);
                }
            // The CPSR Thumb bit (bit 5) follows bit 0 of the return address.
            EXIT:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_target_ & 0x1u) << 5), 0xFF);
            }
        }
    }
}
