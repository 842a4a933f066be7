/*
 * Two emulated Thumb routines share the record at 0x0227B4C0 and a set of resumable call sites.
 * FUN_020D7320 reads the halfword at R0+2. When it is nonzero, the routine calls FUN_020D71AC and
 * stores 9 into the word at offset 28 of the record. When it is zero, the routine calls
 * FUN_020D7348 and stores 9 only if that call returned 0. FUN_020D7348 tests the same word, then
 * either returns 1 at once or calls FUN_0200B5BC and acts on its result. Both routines push a
 * register pair on entry, pop it on each return path, and add to Scheduler.Cycles as they go.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using Scheduler = NTRModern.ARM9.Scheduler;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// R0 comes in as a pointer and is overwritten on exit: it holds the record address when 9
        /// was stored, or FUN_020D7348's nonzero result when the store was skipped.
        /// </summary>
        public static void FUN_020D7320(RecompContext ctx) { // 0x020D7320
            Recomp.NoteEntry(0x020D7320);
            // This is the return address with the Thumb bit cleared; each exit compares the popped
            // PC with it to tell a plain return from a jump elsewhere.
            var lr = ctx.R14 & ~1u;
            uint _pc;
            // With a resume pending, each call-return address is tried in turn and control jumps
            // to the label after that call, skipping the prologue; the frame pushed on the first
            // entry must still be on the stack for the later pop.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D732C)) goto L0;
                if (Recomp.TakePendingResume(0x020D7334)) goto L1;
                if (Recomp.TakePendingResume(0x020D7338)) goto L2;
                if (Recomp.TakePendingResume(0x020D7342)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7320, 2 + 2, true);
            Recomp.NoteBlock(ctx, 0x020D7320);
            // Scheduled events run before the body once the cycle count reaches the next event
            // time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D7320); }
            { var _sp0 = ctx.R13; var _addr = _sp0 - 8u; Write32(_addr + (0x0 << 2), ctx.R3); Write32(_addr + (0x1 << 2), ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true); ctx.R13 = _sp0 - 8u; }
            // Comparing with 0 always sets C, so only Z decides the branch: a zero halfword takes
            // the FUN_020D7348 path at L1.
            ctx.R0 = Loads.Halfword(ctx.R0 + 2u);
            { var _a = ctx.R0; var _b = 0u; var _r = _a - _b; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r))) < 0; }
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7334, true); goto L1; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7320, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
            // LR gets the call-site address with bit 0 set, e.g. 0x020D732C | 1 = 0x020D732D, so
            // the callee returns in Thumb state.
            ctx.R14 = 0x020D732Du;
            Recomp.PushActiveCall(0x020D732Cu);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            // If the callee is unwinding and this site can't take the resume, the function leaves
            // at once without popping its frame.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D732Cu)) return;
            L0:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7320, 2 + 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7344);
            ctx.R0 = 0x0227B4C0u;
            ctx.R1 = 0x9u; ctx.N = ((int)ctx.R1) < 0; ctx.Z = ctx.R1 == 0;
            // This stores 9 at 0x0227B4C0 + 28 = 0x0227B4DC, the same word that FUN_020D7348 reads
            // first.
            Write32(ctx.R0 + 28u, ctx.R1);
            { var _sp0 = ctx.R13; var _addr = _sp0; ctx.R3 = Read32(_addr + (0x0 << 2)); _pc = Read32(_addr + (0x1 << 2)); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); ctx.R13 = _sp0 + 8u; }
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            // A popped PC equal to the entry return address is a normal return; a PC that equals a
            // label inside this function is followed with goto.
            if ((_pc & ~1u) != lr) {
                switch (_pc & ~1u) {
                    case 0x020D7334: goto L1;
                    case 0x020D7342: goto L3;
                }
                // Unsigned subtraction makes this one range check: unmatched targets from
                // 0x020D7322 to 0x020D7347 throw, while lower addresses wrap to large values and
                // fall through.
                if ((_pc & ~1u) - 0x020D7322u < 0x26u) throw Recomp.JumpError("FUN_020D7320", 0x020D7332, _pc);
                var _lr = ctx.R14;
                // Any other target runs through IndirectJump, and TailJump then gets the LR seen
                // before it along with the original return address.
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, _lr, lr);
            }
            // CPSR bit 5, the Thumb bit, is cleared and then set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_pc & 1u) << 5), 0xFF);
            return;
            // This is the zero-halfword path; R0 from FUN_020D7348 decides below whether 9 is
            // stored.
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7320, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7348, true);
            ctx.R14 = 0x020D7339u;
            Recomp.PushActiveCall(0x020D7338u);
            Funcs.FUN_020D7348(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7338u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7320, 2, true);
            { var _a = ctx.R0; var _b = 0u; var _r = _a - _b; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r))) < 0; }
            // A nonzero result skips the store, and 0 stores 9 at offset 28, the same as the
            // nonzero-halfword path.
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7342, true); } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7320, 2, true) + CPUTiming.FetchCycles(0x020D7340, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7344);
                ctx.R0 = 0x0227B4C0u;
                ctx.R1 = 0x9u; ctx.N = ((int)ctx.R1) < 0; ctx.Z = ctx.R1 == 0;
                Write32(ctx.R0 + 28u, ctx.R1);
            }
            // This exit is shared by both outcomes of the FUN_020D7348 path, so R0 is returned
            // unchanged.
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7340, 1, true);
            { var _sp0 = ctx.R13; var _addr = _sp0; ctx.R3 = Read32(_addr + (0x0 << 2)); _pc = Read32(_addr + (0x1 << 2)); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); ctx.R13 = _sp0 + 8u; }
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            if ((_pc & ~1u) != lr) {
                switch (_pc & ~1u) {
                    case 0x020D7334: goto L1;
                    case 0x020D7342: goto L3;
                }
                if ((_pc & ~1u) - 0x020D7322u < 0x26u) throw Recomp.JumpError("FUN_020D7320", 0x020D7342, _pc);
                var _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, _lr, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_pc & 1u) << 5), 0xFF);
        }
        /// <summary>
        /// The routine returns 1 or 0 in R0, chosen from the word at offset 28 of the record at
        /// 0x0227B4C0. R4 holds that base across the body and is saved and restored around it.
        /// </summary>
        public static void FUN_020D7348(RecompContext ctx) { // 0x020D7348
            Recomp.NoteEntry(0x020D7348);
            var lr = ctx.R14 & ~1u;
            uint _pc;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x020D7358)) goto L0;
                if (Recomp.TakePendingResume(0x020D735E)) goto L1;
                if (Recomp.TakePendingResume(0x020D7366)) goto L2;
                if (Recomp.TakePendingResume(0x020D736A)) goto L3;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7340, 2 + 4, true);
            Recomp.NoteBlock(ctx, 0x020D7348);
            if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020D7348); }
            { var _sp0 = ctx.R13; var _addr = _sp0 - 8u; Write32(_addr + (0x0 << 2), ctx.R4); Write32(_addr + (0x1 << 2), ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, true); ctx.R13 = _sp0 - 8u; }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7374);
            ctx.R4 = 0x0227B4C0u;
            ctx.R0 = Loads.Word(ctx.R4 + 28u);
            // Subtracting 4 and then testing unsigned greater-than 2 (C set, Z clear) sends values
            // 4, 5 and 6 to the early return of 1. For example, 9 gives 5 and 3 wraps to
            // 0xFFFFFFFF, and both go on to L0.
            ctx.R0 = ctx.R0 - 4u;
            { var _a = ctx.R0; var _b = 2u; var _r = _a - _b; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r))) < 0; }
            if (ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D7358, true); } else {
                Scheduler.Cycles += 3 - 2 + CPUTiming.FetchCycles(0x020D7340, 2, true);
                // This is the early result; it skips FUN_0200B5BC entirely.
                ctx.R0 = 1u; ctx.N = ((int)ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
                { var _sp0 = ctx.R13; var _addr = _sp0; ctx.R4 = Read32(_addr + (0x0 << 2)); _pc = Read32(_addr + (0x1 << 2)); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); ctx.R13 = _sp0 + 8u; }
                Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
                if ((_pc & ~1u) != lr) {
                    switch (_pc & ~1u) {
                        case 0x020D7358: goto L0;
                        case 0x020D736A: goto L3;
                    }
                    if ((_pc & ~1u) - 0x020D734Au < 0x32u) throw Recomp.JumpError("FUN_020D7348", 0x020D7356, _pc);
                    var _lr = ctx.R14;
                    Recomp.IndirectJump(ctx, _pc);
                    Recomp.TailJump(ctx, _lr, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_pc & 1u) << 5), 0xFF);
                return;
            }
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7340, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020D7378);
            // R0 is loaded with a constant whose bit 0 is set, passed to FUN_0200B5BC, and
            // replaced by that call's result, which is tested next.
            ctx.R0 = 0x020D737Du;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200B5BCu, true);
            ctx.R14 = 0x020D735Fu;
            Recomp.PushActiveCall(0x020D735Eu);
            Funcs.FUN_0200B5BC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D735Eu)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7340, 1, true) + CPUTiming.FetchCycles(0x020D7360, 1, true);
            { var _a = ctx.R0; var _b = 2u; var _r = _a - _b; ctx.N = ((int)_r) < 0; ctx.Z = _r == 0; ctx.C = _a >= _b; ctx.V = ((int)((_a ^ _b) & (_a ^ _r))) < 0; }
            // A result of exactly 2 goes to L3 and returns 1; any other value calls FUN_020D71AC
            // and returns 0.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020D736A, true); goto L3; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020D7360, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020D71AC, true);
            ctx.R14 = 0x020D7367u;
            Recomp.PushActiveCall(0x020D7366u);
            Funcs.FUN_020D71AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D7366u)) return;
            L2:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7360, 2, true);
            // This path returns 0, which makes the caller FUN_020D7320 store 9 at offset 28.
            ctx.R0 = 0u; ctx.N = ((int)ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
            { var _sp0 = ctx.R13; var _addr = _sp0; ctx.R4 = Read32(_addr + (0x0 << 2)); _pc = Read32(_addr + (0x1 << 2)); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); ctx.R13 = _sp0 + 8u; }
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            if ((_pc & ~1u) != lr) {
                switch (_pc & ~1u) {
                    case 0x020D7358: goto L0;
                    case 0x020D736A: goto L3;
                }
                if ((_pc & ~1u) - 0x020D734Au < 0x32u) throw Recomp.JumpError("FUN_020D7348", 0x020D7368u, _pc);
                var _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, _lr, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_pc & 1u) << 5), 0xFF);
            return;
            L3:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D7360, 5, true);
            ctx.R0 = 0u;
            // This writes halfword 0 at base+18 and then 1 at base+14. It relies on R4 still
            // holding the base set on entry, and R0 stays 1 as the return value.
            Write16(ctx.R4 + 18u, (UInt16)ctx.R0);
            ctx.R0 = 1u; ctx.N = ((int)ctx.R0) < 0; ctx.Z = ctx.R0 == 0;
            Write16(ctx.R4 + 14u, (UInt16)ctx.R0);
            { var _sp0 = ctx.R13; var _addr = _sp0; ctx.R4 = Read32(_addr + (0x0 << 2)); _pc = Read32(_addr + (0x1 << 2)); Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr, 2, false); ctx.R13 = _sp0 + 8u; }
            Scheduler.Cycles += CPUTiming.JumpCycles(_pc, (_pc & 1u) != 0);
            if ((_pc & ~1u) != lr) {
                switch (_pc & ~1u) {
                    case 0x020D7358: goto L0;
                    case 0x020D736A: goto L3;
                }
                // Each exit passes its own site to JumpError (0x020D7356, 0x020D7368, 0x020D7372),
                // so the error shows which return failed.
                if ((_pc & ~1u) - 0x020D734Au < 0x32u) throw Recomp.JumpError("FUN_020D7348", 0x020D7372, _pc);
                var _lr = ctx.R14;
                Recomp.IndirectJump(ctx, _pc);
                Recomp.TailJump(ctx, _lr, lr);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((_pc & 1u) << 5), 0xFF);
        }
    }
}
