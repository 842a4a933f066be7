/*
 * Emulates one guest routine on the ARM register file in RecompContext, reading and writing guest
 * memory through Word, Read and Write helpers and charging each block to Scheduler.Cycles. It
 * builds a 256-byte stack frame and calls FUN_020B4BDC, whose result pointer it keeps at R4+68. It
 * then forms a flag word in R5: either the caller's R0, or, when that is 0xFFFFFFFF, a value
 * fetched through FUN_02044D28, FUN_02044D6C and FUN_0205244C. From R5 it writes two halfwords
 * into the buffer and passes three buffer offsets, each with a chosen fixed address, to
 * FUN_0203C1A0, then calls FUN_020B4C30. Each callee is bracketed by PushActiveCall and
 * PopActiveCall, and the label after each call lets a pending resume or an unwind re-enter
 * mid-routine. The epilogue pops the frame and either returns to the caller or dispatches to a
 * label when the popped return address points inside this routine.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_02044E54(RecompContext ctx) {
                // NoteEntry runs before the resume check, so both fresh and resumed entries record
                // the entry address.
                Recomp.NoteEntry(33836628u);
                // This is the caller's return address with bit 0 cleared. The epilogue compares
                // the popped return word with it to tell a normal return from a jump elsewhere.
                uint _unwindRet = (ctx.R14 & 0xFFFFFFFEu);
                // When a resume is pending, each TakePendingResume probe is tried in turn against
                // one label address, and the first match jumps straight there. That skips the
                // prologue, so the stack frame and registers must already be in the state the
                // label expects. If none matches, execution starts from the top.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33836640u)) goto L_33836640;
                    if (Recomp.TakePendingResume(33836678u)) goto L_33836678;
                    if (Recomp.TakePendingResume(33836690u)) goto L_33836690;
                    if (Recomp.TakePendingResume(33836692u)) goto L_33836692;
                    if (Recomp.TakePendingResume(33836710u)) goto L_33836710;
                    if (Recomp.TakePendingResume(33836720u)) goto L_33836720;
                    if (Recomp.TakePendingResume(33836722u)) goto L_33836722;
                    if (Recomp.TakePendingResume(33836732u)) goto L_33836732;
                    if (Recomp.TakePendingResume(33836744u)) goto L_33836744;
                    if (Recomp.TakePendingResume(33836756u)) goto L_33836756;
                    if (Recomp.TakePendingResume(33836768u)) goto L_33836768;
                    if (Recomp.TakePendingResume(33836780u)) goto L_33836780;
                    if (Recomp.TakePendingResume(33836792u)) goto L_33836792;
                    if (Recomp.TakePendingResume(33836810u)) goto L_33836810;
                    if (Recomp.TakePendingResume(33836828u)) goto L_33836828;
                    if (Recomp.TakePendingResume(33836840u)) goto L_33836840;
                    if (Recomp.TakePendingResume(33836852u)) goto L_33836852;
                    if (Recomp.TakePendingResume(33836864u)) goto L_33836864;
                    if (Recomp.TakePendingResume(33836868u)) goto L_33836868;
                    if (Recomp.TakePendingResume(33836872u)) goto L_33836872;
                    if (Recomp.TakePendingResume(33836886u)) goto L_33836886;
                    if (Recomp.TakePendingResume(33836896u)) goto L_33836896;
                    if (Recomp.TakePendingResume(33836908u)) goto L_33836908;
                    if (Recomp.TakePendingResume(33836918u)) goto L_33836918;
                    if (Recomp.TakePendingResume(33836920u)) goto L_33836920;
                    if (Recomp.TakePendingResume(33836924u)) goto L_33836924;
                    if (Recomp.TakePendingResume(33836942u)) goto L_33836942;
                    if (Recomp.TakePendingResume(33836952u)) goto L_33836952;
                    if (Recomp.TakePendingResume(33836954u)) goto L_33836954;
                    if (Recomp.TakePendingResume(33836958u)) goto L_33836958;
                    if (Recomp.TakePendingResume(33836964u)) goto L_33836964;
                }
                // Fetch cost is added per block. Events are serviced only when the running count
                // has reached Scheduler.NextEvent, so they run at block boundaries.
                Scheduler.Cycles += CPUTiming.FetchCycles(33836608u, 6, true);
                Recomp.NoteBlock(ctx, 33836628u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33836628u);
                // Pushes R3–R7 and R14 as six words starting at SP-24, with R3 at the lowest
                // address. This matches the order in which the epilogue reads them back.
                uint r13 = ctx.R13;
                uint tmp = r13 - 24;
                Write32(tmp, ctx.R3);
                Write32(tmp + 4, ctx.R4);
                Write32(tmp + 8, ctx.R5);
                Write32(tmp + 12, ctx.R6);
                Write32(tmp + 16, ctx.R7);
                Write32(tmp + 20, ctx.R14);
                // The saving that CPUTiming reports for six sequential stores is taken off the
                // count after the writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp, 6, true);
                ctx.R13 = r13 - 24;
                // Reserves 232 more bytes, for 256 in total. The word at SP holds the computed
                // count, the byte at SP+4 (kept in R7) holds the level code, and SP+8 is a buffer
                // passed to FUN_0205244C.
                ctx.R13 = ctx.R13 - 232;
                // R6 keeps the caller's first argument for the whole routine. It decides both
                // whether R5 is fetched and, otherwise, what R5 becomes.
                var _1 = ctx.R0; var _2 = (uint)0u; var _3 = _1 + _2;
                ctx.C = _3 < _1; ctx.V = (((_1 ^ _3) & (_2 ^ _3)) >> 31) != 0; ctx.R6 = _3;
                // R0 = 23 is the only argument given to FUN_020B4BDC. The R0 it returns is stored
                // at R4+68 right after the call.
                uint _4 = (uint)23u; ctx.N = _4 >> 31 != 0; ctx.Z = _4 == 0; ctx.R0 = _4;
                Scheduler.Cycles += CPUTiming.JumpCycles(34294748u, true);
                // The return address is the resume label plus one; the set low bit marks a Thumb
                // return. TryResumeAt gets the label address without that bit.
                ctx.R14 = 33836641u;
                Recomp.PushActiveCall(33836640u);
                FUN_020B4BDC(ctx);
                Recomp.PopActiveCall();
                // If an unwind is in progress and cannot stop at this label, the routine returns
                // at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836640u)) return;
                L_33836640:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836640u, 14, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836968);
                // R4 is a fixed base address. The word at R4+16 is read as a count, and R4+68
                // holds the pointer from FUN_020B4BDC for the rest of the routine.
                ctx.R4 = 34809040u;
                ctx.R1 = 6u;
                Write32(ctx.R4 + 68, ctx.R0);
                ctx.R0 = Word(ctx.R4 + 16);
                ctx.R5 = 0u;
                ctx.R2 = ctx.R0;
                // Stores count*6+1 at [SP]; for example, a count of 4 gives 25. That value is
                // later added to a fetched word and compared with FUN_02044D28's result.
                var _7 = ctx.R1 * ctx.R2; ctx.R2 = _7;
                ctx.R0 = ctx.R2 + 1;
                Write32(ctx.R13, ctx.R0);
                ctx.R7 = ctx.R13 + 4;
                // R0 = 6-7 wraps to 0xFFFFFFFF, so the branch skips the lookup path unless the
                // caller passed 0xFFFFFFFF. The level byte at SP+4 is cleared before either path.
                ctx.R0 = ctx.R1 - 7;
                Write8(ctx.R7, (byte)(ctx.R5));
                var _10 = ctx.R6; var _11 = ctx.R0; var _12 = _10 - _11;
                ctx.N = _12 >> 31 != 0; ctx.Z = _12 == 0; ctx.C = _10 >= _11; ctx.V = (((_10 ^ _11) & (_10 ^ _12)) >> 31) != 0;
                // On the direct path R5 is still 0 here, but L_33836722 replaces it with R6,
                // because R6 cannot be 0xFFFFFFFF on this path.
                if (ctx.Z == false) { Scheduler.Cycles += CPUTiming.JumpCycles(33836722u, true); goto L_33836722; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836640u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33836672u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836972u);
                // On the lookup path R5 takes the word at a fixed address. That word is used both
                // in the comparison below and as an index into a word table.
                ctx.R0 = 35276832u;
                ctx.R5 = Word(ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836976u);
                ctx.R0 = 36154996u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836328u, true);
                ctx.R14 = 33836679u;
                Recomp.PushActiveCall(33836678u);
                // FUN_02044D28 gets the fixed address 36154996 in R0, the same one later passed to
                // FUN_02044D6C. The R0 it returns is the limit compared below.
                FUN_02044D28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836678u)) return;
                L_33836678:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836672u, 4, true);
                // R1 = count*6+1 plus the fetched word, compared as signed with FUN_02044D28's
                // result. If R1 <= R0 (Z set, or N differs from V), the lookup goes on at
                // L_33836692. Example: stored 25, fetched 3 and result 30 give 28 <= 30, so it
                // goes on.
                ctx.R1 = Word(ctx.R13);
                ctx.R1 = ctx.R1 + ctx.R5;
                var _28 = ctx.R1; var _29 = ctx.R0; var _30 = _28 - _29;
                ctx.N = _30 >> 31 != 0; ctx.Z = _30 == 0; ctx.C = _28 >= _29; ctx.V = (((_28 ^ _29) & (_28 ^ _30)) >> 31) != 0;
                if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(33836692u, true); goto L_33836692; }
                // Otherwise FUN_020B56A8 is called and control jumps straight to the epilogue.
                // That skips every buffer write and the FUN_020B4C30 call.
                Scheduler.Cycles += CPUTiming.FetchCycles(33836672u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34297512u, true);
                ctx.R14 = 33836691u;
                Recomp.PushActiveCall(33836690u);
                FUN_020B56A8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836690u)) return;
                L_33836690:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836672u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33836964u, true);
                goto L_33836964;
                L_33836692:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836672u, 6, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33836704u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836980);
                // Reads the table word at 34809224 + index*4, where the index comes from R5. It
                // adds one and keeps the low 16 bits by shifting left then right by 16; for
                // example, 0x0000FFFF becomes 0x10000, then 0. That halfword is FUN_02044D6C's
                // second argument.
                ctx.R1 = 34809224u;
                ctx.R2 = ctx.R5 << 2;
                ctx.R1 = Word(ctx.R1 + ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836976);
                ctx.R0 = 36154996u;
                var _42 = ctx.R1; var _43 = (uint)1u; var _44 = _42 + _43;
                ctx.V = (((_42 ^ _44) & (_43 ^ _44)) >> 31) != 0; ctx.R1 = _44;
                ctx.R1 = ctx.R1 << 16;
                var _46 = ctx.R1 >> 16;
                ctx.N = _46 >> 31 != 0; ctx.Z = _46 == 0; ctx.C = (ctx.R1 & 0x8000u) != 0; ctx.R1 = _46;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836396u, true);
                ctx.R14 = 33836711u;
                Recomp.PushActiveCall(33836710u);
                FUN_02044D6C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836710u)) return;
                L_33836710:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836704u, 5, true);
                // FUN_02044D6C's result becomes R1 for FUN_0205244C, which also receives SP+8 and
                // SP+4, the level byte's address. Its return value becomes the flag word in R5.
                var _50 = ctx.R0; var _51 = (uint)0u; var _52 = _50 + _51;
                ctx.N = _52 >> 31 != 0; ctx.Z = _52 == 0; ctx.C = _52 < _50; ctx.V = (((_50 ^ _52) & (_51 ^ _52)) >> 31) != 0; ctx.R1 = _52;
                ctx.R0 = ctx.R13 + 8;
                ctx.R2 = ctx.R13 + 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(33891404u, true);
                ctx.R14 = 33836721u;
                Recomp.PushActiveCall(33836720u);
                FUN_0205244C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836720u)) return;
                L_33836720:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836704u, 1, true);
                ctx.R5 = ctx.R0;
                // Join point of the direct and lookup paths.
                L_33836722:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836704u, 4, true);
                ctx.R0 = 0u;
                // ~0 gives 0xFFFFFFFF. Only Z is taken from the subtraction, since only equality
                // with R6 matters.
                ctx.R0 = ~ctx.R0; var _55 = ctx.R6 - ctx.R0;
                ctx.Z = _55 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836732u, true); goto L_33836732; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836704u, 1, true);
                ctx.R5 = ctx.R6;
                // Five tests on R5, in rising bit order, set the level byte at SP+4: 0x800 gives
                // 1, 0x1000 gives 2, 0x2000 gives 3, 0x4000 gives 4 and 0x8000 gives 5. A later
                // match overwrites an earlier one, so the highest set bit wins; for example, R5 =
                // 0x1800 writes 1, then 2, ending at 2. If none is set, the byte keeps its earlier
                // value.
                L_33836732:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836704u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33836736u, 2, true);
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 10;
                var _56 = ctx.R0 & ctx.R5;
                ctx.Z = _56 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836744u, true); goto L_33836744; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836736u, 2, true);
                ctx.R0 = 1u;
                Write8(ctx.R7, (byte)(ctx.R0));
                L_33836744:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836736u, 4, true);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 12;
                var _58 = ctx.R0 & ctx.R5;
                ctx.Z = _58 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836756u, true); goto L_33836756; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836736u, 2, true);
                ctx.R0 = 2u;
                Write8(ctx.R7, (byte)(ctx.R0));
                L_33836756:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836736u, 4, true);
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 12;
                var _60 = ctx.R0 & ctx.R5;
                ctx.Z = _60 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836768u, true); goto L_33836768; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836736u, 2, true);
                ctx.R0 = 3u;
                Write8(ctx.R7, (byte)(ctx.R0));
                L_33836768:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836768u, 4, true);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 14;
                var _62 = ctx.R0 & ctx.R5;
                ctx.Z = _62 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836780u, true); goto L_33836780; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836768u, 2, true);
                ctx.R0 = 4u;
                Write8(ctx.R7, (byte)(ctx.R0));
                L_33836780:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836768u, 4, true);
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 << 14;
                var _64 = ctx.R0 & ctx.R5;
                ctx.Z = _64 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836792u, true); goto L_33836792; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836768u, 2, true);
                ctx.R0 = 5u;
                Write8(ctx.R7, (byte)(ctx.R0));
                L_33836792:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836768u, 4, true);
                // The level byte is stored as the halfword at offset 0 of the buffer held at
                // R4+68.
                Scheduler.Cycles += CPUTiming.FetchCycles(33836800u, 3, true);
                // The byte is read from memory at SP+4, not from a register, so it reflects
                // whatever was stored there last.
                ctx.R1 = Read8(ctx.R7);
                ctx.R0 = Word(ctx.R4 + 68);
                Write16(ctx.R0, (ushort)ctx.R1);
                // Offset 2 gets 2 when bit 0 of R5 is set, and 1 otherwise.
                ctx.R1 = 1u; ctx.R0 = ctx.R5;
                var _67 = ctx.R0 & ctx.R1;
                ctx.Z = _67 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836810u, true); goto L_33836810; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836800u, 2, true);
                ctx.R1 = 2u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836810u, true);
                goto L_33836810;
                L_33836810:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836800u, 6, true);
                ctx.R0 = Word(ctx.R4 + 68);
                Write16(ctx.R0 + 2, (ushort)ctx.R1);
                // FUN_0203C1A0 is called with R0 = buffer+4. R1 is picked by the first set bit
                // among 0x2, 0x4, 0x8 and 0x10, in that priority. If none is set, R1 is 34598192,
                // the same fallback used at offsets 18 and 32.
                ctx.R1 = 2u; ctx.R0 = Word(ctx.R4 + 68);
                var _70 = ctx.R1 & ctx.R5;
                ctx.Z = _70 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836828u, true); goto L_33836828; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836800u, 3, true);
                var _71 = ctx.R0; var _72 = (uint)4u; var _73 = _71 + _72;
                ctx.N = _73 >> 31 != 0; ctx.Z = _73 == 0; ctx.C = _73 < _71; ctx.V = (((_71 ^ _73) & (_72 ^ _73)) >> 31) != 0; ctx.R0 = _73;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836984);
                ctx.R1 = 34598148u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836868u, true);
                goto L_33836868;
                L_33836828:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836800u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33836832u, 1, true);
                ctx.R1 = 4u;
                var _74 = ctx.R1 & ctx.R5;
                ctx.Z = _74 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836840u, true); goto L_33836840; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836832u, 3, true);
                var _75 = ctx.R0; var _76 = (uint)4u; var _77 = _75 + _76;
                ctx.N = _77 >> 31 != 0; ctx.Z = _77 == 0; ctx.C = _77 < _75; ctx.V = (((_75 ^ _77) & (_76 ^ _77)) >> 31) != 0; ctx.R0 = _77;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836988);
                ctx.R1 = 34598158u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836868u, true);
                goto L_33836868;
                L_33836840:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836832u, 3, true);
                ctx.R1 = 8u;
                var _78 = ctx.R1 & ctx.R5;
                ctx.Z = _78 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836852u, true); goto L_33836852; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836832u, 3, true);
                var _79 = ctx.R0; var _80 = (uint)4u; var _81 = _79 + _80;
                ctx.N = _81 >> 31 != 0; ctx.Z = _81 == 0; ctx.C = _81 < _79; ctx.V = (((_79 ^ _81) & (_80 ^ _81)) >> 31) != 0; ctx.R0 = _81;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836992);
                ctx.R1 = 34598168u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836868u, true);
                goto L_33836868;
                L_33836852:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836832u, 3, true);
                ctx.R1 = 16u;
                var _82 = ctx.R1 & ctx.R5;
                ctx.Z = _82 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836864u, true); goto L_33836864; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836832u, 3, true);
                var _83 = ctx.R0; var _84 = (uint)4u; var _85 = _83 + _84;
                ctx.N = _85 >> 31 != 0; ctx.Z = _85 == 0; ctx.C = _85 < _83; ctx.V = (((_83 ^ _85) & (_84 ^ _85)) >> 31) != 0; ctx.R0 = _85;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33836996);
                ctx.R1 = 34598180u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836868u, true);
                goto L_33836868;
                L_33836864:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836864u, 2, true);
                // This is the fallback when none of bits 0x2–0x10 is set. The add of 4 to R0
                // happens here because this path skips the branches that add it.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837000);
                ctx.R1 = 34598192u;
                var _86 = ctx.R0; var _87 = (uint)4u; var _88 = _86 + _87;
                ctx.N = _88 >> 31 != 0; ctx.Z = _88 == 0; ctx.C = _88 < _86; ctx.V = (((_86 ^ _88) & (_87 ^ _88)) >> 31) != 0; ctx.R0 = _88;
                L_33836868:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836864u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800608u, true);
                ctx.R14 = 33836873u;
                Recomp.PushActiveCall(33836872u);
                FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836872u)) return;
                L_33836872:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836864u, 5, true);
                // The second call targets buffer+18, with R1 chosen by the first set bit among
                // 0x20, 0x40, 0x80 and 0x100, in that order.
                ctx.R0 = Word(ctx.R4 + 68);
                ctx.R1 = 32u;
                var _89 = ctx.R0; var _90 = (uint)18u; var _91 = _89 + _90;
                // The add of 18 and the bit test share one line. N and Z come from the test, not
                // from the add.
                ctx.C = _91 < _89; ctx.V = (((_89 ^ _91) & (_90 ^ _91)) >> 31) != 0; ctx.R0 = _91; var _92 = ctx.R1 & ctx.R5;
                ctx.N = _92 >> 31 != 0; ctx.Z = _92 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836886u, true); goto L_33836886; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836864u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837004);
                ctx.R1 = 34598200u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836920u, true);
                goto L_33836920;
                L_33836886:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836864u, 3, true);
                ctx.R1 = 64u; var _93 = ctx.R1 & ctx.R5;
                ctx.N = _93 >> 31 != 0; ctx.Z = _93 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836896u, true); goto L_33836896; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836864u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837008);
                ctx.R1 = 34598212u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836920u, true);
                goto L_33836920;
                L_33836896:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836896u, 4, true);
                ctx.R1 = 128u;
                // R2 copies R5 before the 0x80 test. R1 stays at 128, so the next block can reach
                // 256 by adding 128.
                var _94 = ctx.R5; var _95 = (uint)0u; var _96 = _94 + _95;
                ctx.C = _96 < _94; ctx.V = (((_94 ^ _96) & (_95 ^ _96)) >> 31) != 0; ctx.R2 = _96; var _97 = ctx.R2 & ctx.R1;
                ctx.N = _97 >> 31 != 0; ctx.Z = _97 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836908u, true); goto L_33836908; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836896u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837012);
                ctx.R1 = 34598224u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836920u, true);
                goto L_33836920;
                L_33836908:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836896u, 3, true);
                // 128+128 gives 256, so this tests bit 0x100. If it is clear, the fallback address
                // is used.
                var _98 = ctx.R1; var _99 = (uint)128u; var _100 = _98 + _99;
                ctx.C = _100 < _98; ctx.V = (((_98 ^ _100) & (_99 ^ _100)) >> 31) != 0; ctx.R1 = _100; var _101 = ctx.R1 & ctx.R5;
                ctx.N = _101 >> 31 != 0; ctx.Z = _101 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836918u, true); goto L_33836918; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836896u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837016);
                ctx.R1 = 34598236u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836920u, true);
                goto L_33836920;
                L_33836918:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836896u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837000);
                ctx.R1 = 34598192u;
                L_33836920:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836896u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800608u, true);
                ctx.R14 = 33836925u;
                Recomp.PushActiveCall(33836924u);
                FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836924u)) return;
                L_33836924:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836896u, 2, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33836928u, 5, true);
                // The third call targets buffer+32. 2<<8 gives 0x200, and the next block shifts it
                // to 0x400; if neither bit is set, the fallback address is used.
                ctx.R0 = Word(ctx.R4 + 68);
                ctx.R1 = 2u;
                ctx.R1 = ctx.R1 << 8;
                ctx.R2 = ctx.R5;
                var _102 = ctx.R0; var _103 = (uint)32u; var _104 = _102 + _103;
                ctx.C = _104 < _102; ctx.V = (((_102 ^ _104) & (_103 ^ _104)) >> 31) != 0; ctx.R0 = _104; var _105 = ctx.R2 & ctx.R1;
                ctx.N = _105 >> 31 != 0; ctx.Z = _105 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836942u, true); goto L_33836942; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836928u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837020);
                ctx.R1 = 34598248u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836954u, true);
                goto L_33836954;
                L_33836942:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836928u, 3, true);
                // Shifting 0x200 left once gives 0x400. C takes the old top bit, which is 0 here.
                var _106 = ctx.R1; var _107 = _106 << 1;
                ctx.C = (_106 & 0x80000000u) != 0; ctx.R1 = _107; var _108 = ctx.R1 & ctx.R5;
                ctx.N = _108 >> 31 != 0; ctx.Z = _108 == 0;
                if (ctx.Z == true) { Scheduler.Cycles += CPUTiming.JumpCycles(33836952u, true); goto L_33836952; }
                Scheduler.Cycles += CPUTiming.FetchCycles(33836928u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837024);
                ctx.R1 = 34598258u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33836954u, true);
                goto L_33836954;
                L_33836952:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836928u, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33837000);
                ctx.R1 = 34598192u;
                L_33836954:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836928u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(33800608u, true);
                ctx.R14 = 33836959u;
                Recomp.PushActiveCall(33836958u);
                FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836958u)) return;
                L_33836958:
                Scheduler.Cycles += CPUTiming.FetchCycles(33836928u, 1, true);
                Scheduler.Cycles += CPUTiming.FetchCycles(33836960u, 2, true);
                // FUN_020B4C30 receives 1 in R0; it is the last call before the frame is popped.
                ctx.R0 = 1u; ctx.N = ctx.R0 >> 31 != 0; ctx.Z = ctx.R0 == 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(34294832u, true);
                ctx.R14 = 33836965u;
                Recomp.PushActiveCall(33836964u);
                FUN_020B4C30(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33836964u)) return;
                // Each pass of the epilogue loop adds 232 to SP and reloads R3–R7 and the saved
                // return word from the next 24 bytes. It then moves SP past those bytes.
                L_33836964:
                uint _110;
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33836960u, 2, true);
                    ctx.R13 = ctx.R13 + 232;
                    uint sb = ctx.R13;
                    uint _109 = sb;
                    ctx.R3 = Read32(_109);
                    ctx.R4 = Read32(_109 + 4);
                    ctx.R5 = Read32(_109 + 8);
                    ctx.R6 = Read32(_109 + 12);
                    ctx.R7 = Read32(_109 + 16);
                    // The saved R14 word is not put back in a register. It only decides where
                    // control goes next.
                    _110 = Read32(_109 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_109, 6, false);
                    ctx.R13 = sb + 24;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_110, (_110 & 1) != 0);
                    // A popped target equal to the caller's return address ends the loop as a
                    // normal return.
                    if ((_110 & 0xFFFFFFFEu) == _unwindRet) goto L_33836966;
                    // A target that matches a label here re-enters the routine at that label.
                    // 33836964 runs another epilogue pass.
                    switch (_110 & 0xFFFFFFFEu) {
                        case 33836692u: goto L_33836692;
                        case 33836722u: goto L_33836722;
                        case 33836732u: goto L_33836732;
                        case 33836744u: goto L_33836744;
                        case 33836756u: goto L_33836756;
                        case 33836768u: goto L_33836768;
                        case 33836780u: goto L_33836780;
                        case 33836792u: goto L_33836792;
                        case 33836810u: goto L_33836810;
                        case 33836828u: goto L_33836828;
                        case 33836840u: goto L_33836840;
                        case 33836852u: goto L_33836852;
                        case 33836864u: goto L_33836864;
                        case 33836868u: goto L_33836868;
                        case 33836886u: goto L_33836886;
                        case 33836896u: goto L_33836896;
                        case 33836908u: goto L_33836908;
                        case 33836918u: goto L_33836918;
                        case 33836920u: goto L_33836920;
                        case 33836942u: goto L_33836942;
                        case 33836952u: goto L_33836952;
                        case 33836954u: goto L_33836954;
                        case 33836964u: continue;
                    }
                    // Any other target within [33836630, 33837027] lies among this routine's
                    // addresses but has no label, so it raises a jump error. For example, 33836700
                    // gives 70, which is below 398, so it throws.
                    if ((_110 & 0xFFFFFFFEu) - 33836630u < 398u) { throw Recomp.JumpError(nameof(FUN_02044E54), 33836966u, _110); }
                    // Targets outside that range go through IndirectJump. TailJump then gets the
                    // R14 captured before that jump and the caller's return address, and break
                    // reaches the CPSR update.
                    uint _tr = ctx.R14;
                    Recomp.IndirectJump(ctx, _110);
                    Recomp.TailJump(ctx, _tr, _unwindRet);
                    break;
                } while(true);
                L_33836966:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (((_110 & 1) << 5)), 255);
                return;
            }
        }
    }
}
