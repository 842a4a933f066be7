/*
 * Five Thumb routines run against a shared RecompContext register file, the emulated Memory and
 * the global Scheduler cycle counter. Each one pushes registers and its return address onto the
 * emulated stack at R13 and keeps its first argument in R4 or R5. It calls FUN_027E0228 with R0 =
 * 0x8000, makes a fixed series of further calls with constant arguments, then pops the saved
 * return address into R3 and branches to it. Every call is wrapped in PushActiveCall/PopActiveCall
 * and followed by an unwinding check, and a pending resume at entry jumps straight to the point
 * after the matching call. FUN_027E0824 also tests a halfword at the stack slot whose address it
 * passed to FUN_027E0C60, and leaves R0 as 0 or as R6 depending on it.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Keeps the incoming R0 in R4 and calls five routines in turn: FUN_027E0228 with R0 =
            /// 0x8000, FUN_027E065C, FUN_027E0668 with R0 = 6 and R1 = 0x20, FUN_027E0674 with the
            /// saved argument and R1 = 7, then FUN_027E0680. It then returns to the address saved
            /// on entry.
            /// </summary>
            public static void FUN_027E078C(RecompContext ctx)
            {
                // Recorded before the resume dispatch, so it runs on fresh calls and on resumes
                // alike.
                Recomp.NoteEntry(0x027E078C);
                // Entry return address with the Thumb bit cleared. The epilogue compares the
                // popped return address with it to choose between a plain return and an indirect
                // jump.
                uint _resumeOrigReturn9 = ctx.R14 & ~(uint)1;
                // Each TakePendingResume tests one call site's resume address. A match jumps to
                // the code right after that call and skips the prologue, so the epilogue later
                // pops R4 and the return address from R13 as if the push had run.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0798)) goto _resume_20001;
                    if (Recomp.TakePendingResume(0x027E079C)) goto _resume_20002;
                    if (Recomp.TakePendingResume(0x027E07A4)) goto _resume_20003;
                    if (Recomp.TakePendingResume(0x027E07AC)) goto _resume_20004;
                    if (Recomp.TakePendingResume(0x027E07B0)) goto _resume_20005;
                }
                // Fixed cycle charge for the entry block. Once Cycles reaches NextEvent, pending
                // scheduler events are handled before the body runs.
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E078C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E078C);
                // Stores R4 and then R14 in the 8 bytes below R13, with R4 at the lower address.
                // The SequentialSaving amount for the two consecutive stores is taken back off the
                // cycle count, and R13 moves down only after both writes.
                uint _sp20000 = ctx.R13;
                uint _addr20000 = _sp20000 - 8;
                Memory.Write32(_addr20000, ctx.R4);
                Memory.Write32(_addr20000 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr20000, 2);
                ctx.R13 = _sp20000 - 8;
                // Adding zero copies R0 into R4 so the argument survives the calls below. Only V
                // is recomputed, and with a zero operand the result equals R0, so V is always
                // false while N, Z and C keep their earlier values.
                uint _rn20002 = ctx.R0;
                uint _op220002 = 0x0u;
                uint _result20003 = _rn20002 + _op220002;
                ctx.V = (((_rn20002 ^ _result20003) & (_op220002 ^ _result20003)) & 0x80000000) != 0;
                ctx.R4 = _result20003;
                // Logical shift left by 14 turns 2 into 0x8000, so N and Z are false. C takes bit
                // 18 of the value before the shift (the last bit shifted out), which is 0 for 2.
                ctx.R0 = 0x2;
                uint _val20001 = ctx.R0 << 14;
                ctx.N = (_val20001 & 0x80000000) != 0;
                ctx.Z = _val20001 == 0;
                ctx.C = (ctx.R0 & 0x40000) != 0;
                ctx.R0 = _val20001;
                // Each call site adds 18 cycles and sets R14 to the resume address with bit 0 set,
                // so the callee returns in Thumb state. The callee runs between PushActiveCall and
                // PopActiveCall, keyed on that resume address.
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0799;
                Recomp.PushActiveCall(0x027E0798);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                // If the callee left an unwind in progress, this routine returns at once unless
                // TryResumeAt accepts this call site. If it does, execution continues at the label
                // below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0798)) return;
            _resume_20001:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E079D;
                Recomp.PushActiveCall(0x027E079C);
                // No registers are set before this call, so FUN_027E065C sees whatever
                // FUN_027E0228 left in them.
                Funcs.FUN_027E065C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E079C)) return;
            _resume_20002:;
                Scheduler.Cycles += 8;
                // Arguments for FUN_027E0668. Only the R1 move updates N and Z, and both come out
                // false for 0x20.
                ctx.R0 = 0x6;
                uint _val20003 = 0x20;
                ctx.N = (_val20003 & 0x80000000) != 0;
                ctx.Z = _val20003 == 0;
                ctx.R1 = _val20003;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E07A5;
                Recomp.PushActiveCall(0x027E07A4);
                Funcs.FUN_027E0668(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E07A4)) return;
            _resume_20003:;
                Scheduler.Cycles += 8;
                // The argument saved in R4 goes back into R0 for FUN_027E0674, with R1 = 7. The
                // zero add leaves C and V false.
                uint _rn20000 = ctx.R4;
                uint _op20001 = 0x0u;
                uint _result20000 = _rn20000 + _op20001;
                ctx.C = _result20000 < _rn20000;
                ctx.V = (((_rn20000 ^ _result20000) & (_op20001 ^ _result20000)) & 0x80000000) != 0;
                ctx.R0 = _result20000;
                uint _val20004 = 0x7;
                ctx.N = (_val20004 & 0x80000000) != 0;
                ctx.Z = _val20004 == 0;
                ctx.R1 = _val20004;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E07AD;
                Recomp.PushActiveCall(0x027E07AC);
                Funcs.FUN_027E0674(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E07AC)) return;
            _resume_20004:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E07B1;
                Recomp.PushActiveCall(0x027E07B0);
                // As with FUN_027E065C, no arguments are set before this call.
                Funcs.FUN_027E0680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E07B0)) return;
            _resume_20005:;
                Scheduler.Cycles += 10;
                // Pops the saved R4 and then the saved return address into R3, one word at a time.
                // This takes R13 back up by the 8 bytes pushed on entry.
                uint _sp20001 = ctx.R13;
                uint _addr20001 = _sp20001;
                ctx.R4 = Memory.Read32(_addr20001);
                ctx.R13 = _sp20001 + 4;
                uint _sp20002 = ctx.R13;
                uint _addr20002 = _sp20002;
                ctx.R3 = Memory.Read32(_addr20002);
                ctx.R13 = _sp20002 + 4;
                uint _val20009 = ctx.R3;
                // Charges branch cycles for the popped target, passing whether its bit 0 is set.
                Scheduler.Cycles += CPUTiming.JumpCycles(_val20009, (_val20009 & 0x1) != 0);
                // A return address different from the one seen on entry is treated as an indirect
                // jump. Masked targets from 0x027E078E to 0x027E07B5 raise a JumpError; for
                // example 0x027E07A0 - 0x027E078E = 0x12 < 0x28. Any lower address wraps to a huge
                // unsigned difference and passes the check.
                if ((_val20009 & ~(uint)1) != _resumeOrigReturn9)
                {
                    if ((_val20009 & ~(uint)1) - 0x027E078E < 0x28) throw Recomp.JumpError("FUN_027E078C", 0x027E07B4, _val20009);
                    uint _ret10 = ctx.R14;
                    Recomp.IndirectJump(ctx, _val20009);
                    // R14 is captured before IndirectJump, and TailJump gets it along with the
                    // entry return address. Control then still falls through to the CPSR update
                    // below.
                    Recomp.TailJump(ctx, _ret10, _resumeOrigReturn9);
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_val20009 & 1) << 5), 255);
            }

            /// <summary>
            /// Keeps the incoming R0 in R4 and calls FUN_027E0228 with R0 = 0x8000. It then calls
            /// FUN_027E0C60 with R0 = 0x86, R1 = 0x20, R2 = the saved argument and R3 = 4, and
            /// returns.
            /// </summary>
            public static void FUN_027E07B8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E07B8);
                uint _resumeOrigReturn14 = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume)
                {
                    // With only two call sites, a pending resume can land only just after one of
                    // the two calls.
                    if (Recomp.TakePendingResume(0x027E07C4)) goto _resume_22002;
                    if (Recomp.TakePendingResume(0x027E07D0)) goto _resume_22003;
                }
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E07B8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E07B8);
                // Same two-word push of R4 and the return address as FUN_027E078C, and the pops at
                // the end rely on this layout.
                uint _sp20003 = ctx.R13;
                uint _addr20003 = _sp20003 - 8;
                Memory.Write32(_addr20003, ctx.R4);
                Memory.Write32(_addr20003 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr20003, 2);
                ctx.R13 = _sp20003 - 8;
                uint _rn20004 = ctx.R0;
                uint _op220004 = 0x0u;
                uint _result20005 = _rn20004 + _op220004;
                ctx.V = (((_rn20004 ^ _result20005) & (_op220004 ^ _result20005)) & 0x80000000) != 0;
                ctx.R4 = _result20005;
                ctx.R0 = 0x2;
                uint _val20007 = ctx.R0 << 14;
                ctx.N = (_val20007 & 0x80000000) != 0;
                ctx.Z = _val20007 == 0;
                ctx.C = (ctx.R0 & 0x40000) != 0;
                ctx.R0 = _val20007;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E07C5;
                Recomp.PushActiveCall(0x027E07C4);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E07C4)) return;
            _resume_22002:;
                Scheduler.Cycles += 12;
                // Four-argument setup: the two constants, the argument from R4 in R2 (the zero add
                // leaves C and V false), and R3 = 4, whose move leaves N and Z false.
                ctx.R0 = 0x86;
                ctx.R1 = 0x20;
                uint _rn20006 = ctx.R4;
                uint _op20007 = 0x0u;
                uint _result20008 = _rn20006 + _op20007;
                ctx.C = _result20008 < _rn20006;
                ctx.V = (((_rn20006 ^ _result20008) & (_op20007 ^ _result20008)) & 0x80000000) != 0;
                ctx.R2 = _result20008;
                uint _val20010 = 0x4;
                ctx.N = (_val20010 & 0x80000000) != 0;
                ctx.Z = _val20010 == 0;
                ctx.R3 = _val20010;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E07D1;
                Recomp.PushActiveCall(0x027E07D0);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E07D0)) return;
            _resume_22003:;
                Scheduler.Cycles += 10;
                // Pops R4 and then the return address, matching the order of the entry push.
                uint _sp20004 = ctx.R13;
                uint _addr20004 = _sp20004;
                ctx.R4 = Memory.Read32(_addr20004);
                ctx.R13 = _sp20004 + 4;
                uint _sp20005 = ctx.R13;
                uint _addr20005 = _sp20005;
                ctx.R3 = Memory.Read32(_addr20005);
                ctx.R13 = _sp20005 + 4;
                uint _val20014 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val20014, (_val20014 & 0x1) != 0);
                if ((_val20014 & ~(uint)1) != _resumeOrigReturn14)
                {
                    // 0x027E07BA + 0x1c = 0x027E07D6, so masked targets from 0x027E07BA to
                    // 0x027E07D5 throw. Other targets go through IndirectJump and TailJump.
                    if ((_val20014 & ~(uint)1) - 0x027E07BA < 0x1c) throw Recomp.JumpError("FUN_027E07B8", 0x027E07D4, _val20014);
                    uint _ret15 = ctx.R14;
                    Recomp.IndirectJump(ctx, _val20014);
                    Recomp.TailJump(ctx, _ret15, _resumeOrigReturn14);
                }
                // Reached after TailJump as well as on a plain return.
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_val20014 & 1) << 5), 255);
            }

            /// <summary>
            /// Same shape as FUN_027E07B8, but calls FUN_027E0C60 with R1 = 0x60 and R3 = 3.
            /// </summary>
            public static void FUN_027E07D8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E07D8);
                uint _resumeOrigReturn15 = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E07E4)) goto _resume_23002;
                    if (Recomp.TakePendingResume(0x027E07F0)) goto _resume_23003;
                }
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E07D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E07D8);
                uint _sp20006 = ctx.R13;
                uint _addr20006 = _sp20006 - 8;
                Memory.Write32(_addr20006, ctx.R4);
                Memory.Write32(_addr20006 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr20006, 2);
                ctx.R13 = _sp20006 - 8;
                uint _rn20008 = ctx.R0;
                uint _op220008 = 0x0u;
                uint _result20010 = _rn20008 + _op220008;
                ctx.V = (((_rn20008 ^ _result20010) & (_op220008 ^ _result20010)) & 0x80000000) != 0;
                ctx.R4 = _result20010;
                ctx.R0 = 0x2;
                uint _val20011 = ctx.R0 << 14;
                ctx.N = (_val20011 & 0x80000000) != 0;
                ctx.Z = _val20011 == 0;
                ctx.C = (ctx.R0 & 0x40000) != 0;
                ctx.R0 = _val20011;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E07E5;
                Recomp.PushActiveCall(0x027E07E4);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E07E4)) return;
            _resume_23002:;
                Scheduler.Cycles += 12;
                // Only R1 and R3 differ from FUN_027E07B8: 0x60 and 3 here.
                ctx.R0 = 0x86;
                ctx.R1 = 0x60;
                uint _rn20012 = ctx.R4;
                uint _op20013 = 0x0u;
                uint _result20014 = _rn20012 + _op20013;
                ctx.C = _result20014 < _rn20012;
                ctx.V = (((_rn20012 ^ _result20014) & (_op20013 ^ _result20014)) & 0x80000000) != 0;
                ctx.R2 = _result20014;
                uint _val20015 = 0x3;
                ctx.N = (_val20015 & 0x80000000) != 0;
                ctx.Z = _val20015 == 0;
                ctx.R3 = _val20015;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E07F1;
                Recomp.PushActiveCall(0x027E07F0);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E07F0)) return;
            _resume_23003:;
                Scheduler.Cycles += 10;
                uint _sp20008 = ctx.R13;
                uint _addr20008 = _sp20008;
                ctx.R4 = Memory.Read32(_addr20008);
                ctx.R13 = _sp20008 + 4;
                uint _sp20009 = ctx.R13;
                uint _addr20009 = _sp20009;
                ctx.R3 = Memory.Read32(_addr20009);
                ctx.R13 = _sp20009 + 4;
                uint _val20019 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val20019, (_val20019 & 0x1) != 0);
                if ((_val20019 & ~(uint)1) != _resumeOrigReturn15)
                {
                    // Guarded range is 0x027E07DA to 0x027E07F5. For example, a popped 0x027E07E5
                    // masks to 0x027E07E4, and 0x027E07E4 - 0x027E07DA = 0xA < 0x1c, so JumpError
                    // is thrown.
                    if ((_val20019 & ~(uint)1) - 0x027E07DA < 0x1c) throw Recomp.JumpError("FUN_027E07D8", 0x027E07F4, _val20019);
                    uint _ret16 = ctx.R14;
                    Recomp.IndirectJump(ctx, _val20019);
                    Recomp.TailJump(ctx, _ret16, _resumeOrigReturn15);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_val20019 & 1) << 5), 255);
            }

            /// <summary>
            /// Same five-call sequence as FUN_027E078C, except that FUN_027E0668 gets R1 = 0x60 and
            /// FUN_027E0674 gets R1 = 3.
            /// </summary>
            public static void FUN_027E07F8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E07F8);
                uint _resumeOrigReturn16 = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x027E0804)) goto _resume_24003;
                    if (Recomp.TakePendingResume(0x027E0808)) goto _resume_24004;
                    if (Recomp.TakePendingResume(0x027E0810)) goto _resume_24005;
                    if (Recomp.TakePendingResume(0x027E0818)) goto _resume_24006;
                    if (Recomp.TakePendingResume(0x027E081C)) goto _resume_24007;
                }
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E07F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E07F8);
                uint _sp20010 = ctx.R13;
                uint _addr20010 = _sp20010 - 8;
                Memory.Write32(_addr20010, ctx.R4);
                Memory.Write32(_addr20010 + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr20010, 2);
                ctx.R13 = _sp20010 - 8;
                uint _rn20010 = ctx.R0;
                uint _op220010 = 0x0u;
                uint _result20016 = _rn20010 + _op220010;
                ctx.V = (((_rn20010 ^ _result20016) & (_op220010 ^ _result20016)) & 0x80000000) != 0;
                ctx.R4 = _result20016;
                ctx.R0 = 0x2;
                uint _val20019 = ctx.R0 << 14;
                ctx.N = (_val20019 & 0x80000000) != 0;
                ctx.Z = _val20019 == 0;
                ctx.C = (ctx.R0 & 0x40000) != 0;
                ctx.R0 = _val20019;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0805;
                Recomp.PushActiveCall(0x027E0804);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0804)) return;
            _resume_24003:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0809;
                Recomp.PushActiveCall(0x027E0808);
                Funcs.FUN_027E065C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0808)) return;
            _resume_24004:;
                Scheduler.Cycles += 8;
                // R1 = 0x60 here, where FUN_027E078C passes 0x20.
                ctx.R0 = 0x6;
                uint _val20023 = 0x60;
                ctx.N = (_val20023 & 0x80000000) != 0;
                ctx.Z = _val20023 == 0;
                ctx.R1 = _val20023;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0811;
                Recomp.PushActiveCall(0x027E0810);
                Funcs.FUN_027E0668(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0810)) return;
            _resume_24005:;
                Scheduler.Cycles += 8;
                uint _rn20016 = ctx.R4;
                uint _op20017 = 0x0u;
                uint _result20022 = _rn20016 + _op20017;
                ctx.C = _result20022 < _rn20016;
                ctx.V = (((_rn20016 ^ _result20022) & (_op20017 ^ _result20022)) & 0x80000000) != 0;
                ctx.R0 = _result20022;
                // R1 = 3 for FUN_027E0674, where FUN_027E078C passes 7.
                uint _val20027 = 0x3;
                ctx.N = (_val20027 & 0x80000000) != 0;
                ctx.Z = _val20027 == 0;
                ctx.R1 = _val20027;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0819;
                Recomp.PushActiveCall(0x027E0818);
                Funcs.FUN_027E0674(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0818)) return;
            _resume_24006:;
                Scheduler.Cycles += 4;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E081D;
                Recomp.PushActiveCall(0x027E081C);
                Funcs.FUN_027E0680(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E081C)) return;
            _resume_24007:;
                Scheduler.Cycles += 10;
                uint _sp20011 = ctx.R13;
                uint _addr20011 = _sp20011;
                ctx.R4 = Memory.Read32(_addr20011);
                ctx.R13 = _sp20011 + 4;
                uint _sp20012 = ctx.R13;
                uint _addr20012 = _sp20012;
                ctx.R3 = Memory.Read32(_addr20012);
                ctx.R13 = _sp20012 + 4;
                uint _val20032 = ctx.R3;
                Scheduler.Cycles += CPUTiming.JumpCycles(_val20032, (_val20032 & 0x1) != 0);
                if ((_val20032 & ~(uint)1) != _resumeOrigReturn16)
                {
                    // 0x027E07FA + 0x28 = 0x027E0822, so masked targets from 0x027E07FA to
                    // 0x027E0821 throw JumpError.
                    if ((_val20032 & ~(uint)1) - 0x027E07FA < 0x28) throw Recomp.JumpError("FUN_027E07F8", 0x027E0820, _val20032);
                    uint _ret17 = ctx.R14;
                    Recomp.IndirectJump(ctx, _val20032);
                    Recomp.TailJump(ctx, _ret17, _resumeOrigReturn16);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_val20032 & 1) << 5), 255);
            }

            /// <summary>
            /// Keeps the incoming R0 in R5, calls FUN_027E0228, then calls FUN_027E0C60 with R2
            /// pointing at the stack. It tests the halfword stored there, and on a match makes a
            /// second FUN_027E0C60 call with the argument. R0 ends as 0 on a mismatch and as R6
            /// otherwise.
            /// </summary>
            public static void FUN_027E0824(RecompContext ctx)
            {
                Recomp.NoteEntry(0x027E0824);
                uint _resumeOrigReturn17 = ctx.R14 & ~(uint)1;
                if (Recomp.HasPendingResume)
                {
                    // Besides the two call sites, 0x027E0860 and 0x027E0862 can be resumed. They
                    // lead to the zero-result block and the shared epilogue rather than to the
                    // point after a call.
                    if (Recomp.TakePendingResume(0x027E0830)) goto _resume_25002;
                    if (Recomp.TakePendingResume(0x027E0840)) goto _resume_25003;
                    if (Recomp.TakePendingResume(0x027E085C)) goto _resume_25005;
                    if (Recomp.TakePendingResume(0x027E0860)) goto _label20978;
                    if (Recomp.TakePendingResume(0x027E0862)) goto _label21050;
                }
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 0x027E0824);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E0824);
                // Pushes R2, R3, R4, R5, R6 and R14 as six consecutive words (24 bytes), lowest
                // register at the lowest address. The word holding R2, at the new R13, is the one
                // whose address later goes to FUN_027E0C60.
                uint _sp20013 = ctx.R13;
                uint _addr20013 = _sp20013 - 24;
                Memory.Write32(_addr20013, ctx.R2);
                Memory.Write32(_addr20013 + 4, ctx.R3);
                Memory.Write32(_addr20013 + 8, ctx.R4);
                Memory.Write32(_addr20013 + 12, ctx.R5);
                Memory.Write32(_addr20013 + 16, ctx.R6);
                Memory.Write32(_addr20013 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr20013, 6);
                ctx.R13 = _sp20013 - 24;
                // The argument goes into R5 rather than R4, because R4 is loaded with a constant
                // below.
                uint _rn20012 = ctx.R0;
                uint _op220012 = 0x0u;
                uint _result20018 = _rn20012 + _op220012;
                ctx.V = (((_rn20012 ^ _result20018) & (_op220012 ^ _result20018)) & 0x80000000) != 0;
                ctx.R5 = _result20018;
                ctx.R0 = 0x2;
                uint _val20022 = ctx.R0 << 14;
                ctx.N = (_val20022 & 0x80000000) != 0;
                ctx.Z = _val20022 == 0;
                ctx.C = (ctx.R0 & 0x40000) != 0;
                ctx.R0 = _val20022;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0831;
                Recomp.PushActiveCall(0x027E0830);
                Funcs.FUN_027E0228(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0830)) return;
            _resume_25002:;
                // R2 = R13 gives FUN_027E0C60 the address of the lowest pushed word. R4 = 0x86 and
                // R6 = 1 are set here and read again after the call.
                Scheduler.Cycles += 16;
                ctx.R0 = 0x86;
                ctx.R1 = 0x40;
                ctx.R2 = ctx.R13;
                ctx.R3 = 0x1;
                ctx.R4 = 0x86;
                uint _val20024 = 0x1;
                ctx.N = (_val20024 & 0x80000000) != 0;
                ctx.Z = _val20024 == 0;
                ctx.R6 = _val20024;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E0841;
                Recomp.PushActiveCall(0x027E0840);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E0840)) return;
            _resume_25003:;
                // Reads the halfword at R13 and keeps its low four bits by shifting left and then
                // right by 28. It masks them with 0xb and compares with 1, so only bit 0 set with
                // bits 1 and 3 clear matches, and bit 2 is ignored. For example 0x0005 gives 5 &
                // 0xb = 1 and continues, while 0x000F gives 0xb and takes the branch.
                Scheduler.Cycles += 18;
                ctx.R0 = ctx.R13;
                ctx.R0 = Loads.Halfword(ctx.R0);
                ctx.R0 = ctx.R0 << 28;
                ctx.R1 = ctx.R0 >> 28;
                ctx.R0 = 0xb;
                ctx.R0 = ctx.R0 & ctx.R1;
                uint _rn20020 = ctx.R0;
                uint _op20024 = 0x1;
                uint _result20024 = _rn20020 - _op20024;
                ctx.Z = _result20024 == 0;
                ctx.C = _rn20020 >= _op20024;
                ctx.V = (((_rn20020 ^ _op20024) & (_rn20020 ^ _result20024)) & 0x80000000) != 0;
                // A mismatch charges 18 cycles and skips the second call, ending with R0 = 0.
                if (!ctx.Z) {
                    Scheduler.Cycles += 18;
                    goto _label20978;
                }
                // Second FUN_027E0C60 call: R0 takes R4 and R3 takes R6, as set before the
                // previous call, with R1 = 0x10 and R2 = the original argument from R5. The zero
                // add on R6 sets N, Z, C and V from its value.
                Scheduler.Cycles += 12;
                ctx.R0 = ctx.R4;
                ctx.R1 = 0x10;
                ctx.R2 = ctx.R5;
                uint _rn20022 = ctx.R6;
                uint _op220025 = 0x0u;
                uint _result20027 = _rn20022 + _op220025;
                ctx.N = (_result20027 & 0x80000000) != 0;
                ctx.Z = _result20027 == 0;
                ctx.C = _result20027 < _rn20022;
                ctx.V = (((_rn20022 ^ _result20027) & (_op220025 ^ _result20027)) & 0x80000000) != 0;
                ctx.R3 = _result20027;
                Scheduler.Cycles += 18;
                ctx.R14 = 0x027E085D;
                Recomp.PushActiveCall(0x027E085C);
                Funcs.FUN_027E0C60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027E085C)) return;
            _resume_25005:;
                // Copies R6 into R0 with flags as the result, then jumps past the zero block
                // straight to the epilogue.
                Scheduler.Cycles += 4;
                uint _rn20024 = ctx.R6;
                uint _op220029 = 0x0u;
                uint _result20033 = _rn20024 + _op220029;
                ctx.N = (_result20033 & 0x80000000) != 0;
                ctx.Z = _result20033 == 0;
                ctx.C = _result20033 < _rn20024;
                ctx.V = (((_rn20024 ^ _result20033) & (_op220029 ^ _result20033)) & 0x80000000) != 0;
                ctx.R0 = _result20033;
                Scheduler.Cycles += 18;
                goto _label21050;
            // Zero-result path, entered on a test mismatch, on a resume at 0x027E0860, or when the
            // epilogue pops 0x027E0860 as its return address.
            _label20978:;
                Scheduler.Cycles += 2;
                uint _val20026 = 0x0;
                ctx.N = (_val20026 & 0x80000000) != 0;
                ctx.Z = _val20026 == 0;
                ctx.R0 = _val20026;
            // Epilogue loop: pops R2 to R6 (five words, 20 bytes), then pops the saved return
            // address into R3, overwriting the R3 value just restored.
            _label21050:;
                uint _val20033;
                uint _target20001;
                do
                {
                    Scheduler.Cycles += 10;
                    uint _sp20015 = ctx.R13;
                    uint _addr20015 = _sp20015;
                    ctx.R2 = Memory.Read32(_addr20015);
                    ctx.R3 = Memory.Read32(_addr20015 + 4);
                    ctx.R4 = Memory.Read32(_addr20015 + 8);
                    ctx.R5 = Memory.Read32(_addr20015 + 12);
                    ctx.R6 = Memory.Read32(_addr20015 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr20015, 5);
                    ctx.R13 = _sp20015 + 20;
                    uint _sp20016 = ctx.R13;
                    uint _addr20016 = _sp20016;
                    ctx.R3 = Memory.Read32(_addr20016);
                    ctx.R13 = _sp20016 + 4;
                    _val20033 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_val20033, (_val20033 & 0x1) != 0);
                    // A return to the entry caller leaves the loop. A popped 0x027E0860 goes to
                    // the zero block, and 0x027E0862 reruns this epilogue, popping six more words
                    // from the now higher R13.
                    if ((_val20033 & ~(uint)1) == _resumeOrigReturn17) goto _label21100;
                    _target20001 = _val20033 & ~(uint)1;
                    if (_target20001 == 0x027E0860) goto _label20978;
                } while (_target20001 == 0x027E0862);
                // 0x027E0826 + 0x42 = 0x027E0868, so any other masked target from 0x027E0826 to
                // 0x027E0867 throws JumpError. Targets outside that range go through IndirectJump
                // and TailJump before the CPSR update.
                if ((_val20033 & ~(uint)1) - 0x027E0826 < 0x42) throw Recomp.JumpError("FUN_027E0824", 0x027E0866, _val20033);
                uint _ret18 = ctx.R14;
                Recomp.IndirectJump(ctx, _val20033);
                Recomp.TailJump(ctx, _ret18, _resumeOrigReturn17);
            _label21100:;
                ctx.WriteCPSR((ctx.CPSR & ~(1u << 5)) | ((_val20033 & 1) << 5), 255);
            }
        }
    }
}
