/*
 * Two ARM7 routines run here step by step on a register context. Each block adds its cycle cost,
 * and HandleEvents runs once Cycles reaches NextEvent. Compares set N, Z, C and V the way ARM
 * subtraction does, and gotos follow the branches. Every call stores its return address in R14 and
 * on the active-call stack, so that a pending resume can later re-enter at the matching label.
 * Both methods end by passing control to another routine, in each case through TailJump with the
 * entry return address.
 */
using LibRecomp;
using LibRecomp.ARM7;
using static LibRecomp.ARM7.Recomp;
using static NTRModern.ARM7.Scheduler;
using C = LibRecomp.RecompContext;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // 0x027E52C0
            public static void FUN_027E52C0(C ctx)
            {
                // lr is R14 with bit 0 cleared, which is the return address that TailJump receives
                // at every exit. When a resume is pending, execution jumps straight to the label
                // that follows the recorded call instead of starting from the top.
                NoteEntry(0x027E52C0); uint lr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x027E52D4)) goto cont_27E52D4;
                    if (TakePendingResume(0x027E52E8)) goto cont_27E52E8;
                }
                Cycles += 14; // 0x027E52C0
                NoteBlock(ctx, 0x027E52C0);
                // Events are handled only after this block's cycles are added, so a block that
                // crosses NextEvent is serviced before its loads run.
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x027E52C0);
                ctx.R0 = Loads.Halfword(ctx.R8);
                { uint _cmpA = ctx.R0; uint _cmpB = 0xAu; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                if (ctx.Z) {
                    Cycles += 22;
                    goto cont_27E52D4;
                }
                Cycles += 8;
                { uint _cmpA = ctx.R0; uint _cmpB = 0x8u; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                // Any value other than 0xA or 8 leaves through static_2_027E54DC. For example, 3
                // fails both compares and branches here.
                if (!ctx.Z) {
                    Cycles += 22;
                    {
                        // R14 is captured before the callee runs and is passed to TailJump
                        // together with lr.
                        uint _prevReturn = ctx.R14;
                        static_2_027E54DC(ctx);
                        TailJump(ctx, _prevReturn, lr);
                    }
                    return;
                }
            cont_27E52D4: ;
                Cycles += 20;
                // Together with the next steps this gives R0 = R8 + 0x8A + 0x100 = R8 + 0x18A, so
                // R8 = 0x1000 yields 0x118A. R1 comes from R4 and R2 = 6.
                ctx.R0 = (uint)(ctx.R8 + 0x8Au);
                ctx.R1 = ctx.R4;
                ctx.R0 = (uint)(ctx.R0 + 0x100u);
                ctx.R2 = 0x6u;
                Cycles += 4;
                // Call protocol: set the return address, push it, call, then pop. While unwinding,
                // the method returns unless TryResumeAt accepts this address.
                ctx.R14 = 0x027E52E8;
                PushActiveCall(0x027E52E8);
                FUN_037FE90C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E52E8)) return;
            cont_27E52E8: ;
                Cycles += 8;
                // R5 is cleared before continuing into FUN_027E5370. The other method increments
                // R5 on its way to the same routine.
                ctx.R5 = 0x0u;
                Cycles += 22;
                {
                    uint _prevReturn = ctx.R14;
                    FUN_027E5370(ctx);
                    TailJump(ctx, _prevReturn, lr);
                }
                return;
            }

            // 0x027E52F0
            public static void static_2_027E52F0(C ctx)
            {
                NoteEntry(0x027E52F0); uint lr = ctx.R14 & ~1u;
                if (HasPendingResume) {
                    if (TakePendingResume(0x027E5300)) goto cont_27E5300;
                    if (TakePendingResume(0x027E532C)) goto cont_27E532C;
                    if (TakePendingResume(0x027E5334)) goto cont_27E5334;
                    if (TakePendingResume(0x027E533C)) goto cont_27E533C;
                    if (TakePendingResume(0x027E5354)) goto cont_27E5354;
                    if (TakePendingResume(0x027E5358)) goto cont_27E5358;
                    if (TakePendingResume(0x027E535C)) goto cont_27E535C;
                    if (TakePendingResume(0x027E536C)) goto cont_27E536C;
                }
                Cycles += 16; // 0x027E52F0
                NoteBlock(ctx, 0x027E52F0);
                if (Cycles >= NextEvent) HandleEvents(ctx, 0x027E52F0);
                // The callee receives a stack area at SP + 0x24, R1 = R4 and R2 = 3. The R0 it
                // returns is then used as a base pointer.
                ctx.R0 = (uint)(ctx.R13 + 0x24);
                ctx.R1 = ctx.R4;
                ctx.R2 = 0x3u;
                Cycles += 22;
                ctx.R14 = 0x027E5300;
                PushActiveCall(0x027E5300);
                FUN_027E2F00(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5300)) return;
            cont_27E5300: ;
                Cycles += 14;
                // The halfword at R0 + 4 selects the path. Values 0 and 1 go to static_2_027E5378,
                // 7 and 0xC increment R5, and every other value reaches cont_27E533C.
                ctx.R1 = Loads.Halfword(ctx.R0 + 0x4u);
                { uint _cmpA = ctx.R1; uint _cmpB = 0x7u; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                // Signed greater than 7. Only 0xC then avoids cont_27E533C, for example 9 goes
                // there and 0xC falls into cont_27E5334.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Cycles += 22;
                    goto cont_27E532C;
                }
                Cycles += 4;
                // Here R1 is not greater than 7, so greater-or-equal means exactly 7.
                if (ctx.N == ctx.V) {
                    Cycles += 22;
                    goto cont_27E5334;
                }
                Cycles += 8;
                { uint _cmpA = ctx.R1; uint _cmpB = 0x1u; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                // Values 2 through 6 branch here. Only Z, N and V are read afterward, which is why
                // this compare leaves C unchanged.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Cycles += 22;
                    goto cont_27E533C;
                }
                Cycles += 8;
                { uint _cmpA = ctx.R1; uint _cmpB = 0x0u; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                if (ctx.N != ctx.V) {
                    Cycles += 22;
                    goto cont_27E533C;
                }
                Cycles += 8;
                // The compare with 1 runs only when R1 is nonzero, so Z stays set for 0 and
                // becomes set for 1. Both values therefore take the branch below.
                if (!ctx.Z) {
                    { uint _cmpA = ctx.R1; uint _cmpB = 0x1u; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                }
                if (ctx.Z) {
                    Cycles += 22;
                    {
                        uint _prevReturn = ctx.R14;
                        static_2_027E5378(ctx);
                        TailJump(ctx, _prevReturn, lr);
                    }
                    return;
                }
                Cycles += 4;
                Cycles += 22;
                goto cont_27E533C;
            // Reached only when R1 is signed greater than 7 or on resume. R1 still holds the
            // loaded halfword.
            cont_27E532C: ;
                Cycles += 8;
                { uint _cmpA = ctx.R1; uint _cmpB = 0xCu; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                if (!ctx.Z) {
                    Cycles += 22;
                    goto cont_27E533C;
                }
            cont_27E5334: ;
                Cycles += 8;
                ctx.R5 = ctx.R5 + 0x1u;
                Cycles += 22;
                {
                    uint _prevReturn = ctx.R14;
                    FUN_027E5370(ctx);
                    TailJump(ctx, _prevReturn, lr);
                }
                return;
            cont_27E533C: ;
                // Flags come from R10 before the moves, and the moves leave them untouched. R10 =
                // 0 selects FUN_027E57A8, any other value selects FUN_027E57EC, and both calls
                // receive R0 = 5, R2 = R9 and R3 = 0.
                Cycles += 20;
                { uint _cmpA = ctx.R10; uint _cmpB = 0x0u; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                ctx.R2 = ctx.R9;
                ctx.R0 = 0x5u;
                ctx.R3 = 0x0u;
                if (ctx.Z) {
                    Cycles += 22;
                    goto cont_27E5358;
                }
                Cycles += 4;
                Cycles += 22;
                ctx.R14 = 0x027E5354;
                PushActiveCall(0x027E5354);
                FUN_027E57EC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E5354)) return;
            cont_27E5354: ;
                Cycles += 4;
                Cycles += 22;
                goto cont_27E535C;
            cont_27E5358: ;
                Cycles += 4;
                Cycles += 22;
                ctx.R14 = 0x027E535C;
                PushActiveCall(0x027E535C);
                FUN_027E57A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E535C)) return;
            // A nonzero R6 adds a call to FUN_027E840C with R0 = 1 before the exit. When R6 is
            // zero, that call is skipped.
            cont_27E535C: ;
                Cycles += 8;
                { uint _cmpA = ctx.R6; uint _cmpB = 0x0u; uint _r = _cmpA - _cmpB; ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _cmpA >= _cmpB; ctx.V = ((_cmpA ^ _cmpB) & (_cmpA ^ _r)) >> 31 != 0; }
                if (ctx.Z) {
                    Cycles += 22;
                    goto cont_27E536C;
                }
                Cycles += 8;
                ctx.R0 = 0x1u;
                Cycles += 22;
                ctx.R14 = 0x027E536C;
                PushActiveCall(0x027E536C);
                FUN_027E840C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x027E536C)) return;
            cont_27E536C: ;
                // Every path through cont_27E533C ends here and passes control to FUN_027E5220.
                Cycles += 4;
                Cycles += 22;
                {
                    uint _prevReturn = ctx.R14;
                    FUN_027E5220(ctx);
                    TailJump(ctx, _prevReturn, lr);
                }
                return;
            }
        }
    }
}
