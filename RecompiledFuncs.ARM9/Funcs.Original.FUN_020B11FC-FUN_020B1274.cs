/*
 * Four ARM9 Thumb routines, emulated over a shared RecompContext, follow one pattern and differ
 * only in the third call they make. Each routine saves R2, R3, R4 and LR in a 16-byte frame and
 * keeps its R0 argument in R4. It then calls FUN_020A50C0 with R1 = 2 and R2 pointing at the
 * frame, passes the word at the frame base to FUN_02018244, and calls a routine specific to that
 * method followed by FUN_02017C1C. Finally it calls FUN_020A44D4 with the kept argument and that
 * result, and returns 1. The Scheduler cycle counter and the resume/unwind call tracking are
 * shared by every call made here.
 */
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Recomp;
using ST = NTRModern.ARM9.Scheduler;

namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Calls FUN_02016CE0 as its third step. Resuming after any of its five calls re-enters
        /// through the label placed just after that call.
        /// </summary>
        public static void FUN_020B11FC(RecompContext ctx) {
            NoteEntry(0x020B11FC);
            // This is the caller's return address with the Thumb bit cleared. The epilogue
            // compares the popped return address against it to decide between a plain return and a
            // redirected jump.
            uint _r16 = ctx.R14 & ~1u;
            // A pending resume jumps straight past the prologue to the matching call site. It
            // relies on the frame already being on the stack, because R13 is not lowered again on
            // this path.
            if (HasPendingResume) {
                if (TakePendingResume(0x020B1208)) goto L_020B1208;
                if (TakePendingResume(0x020B120E)) goto L_020B120E;
                if (TakePendingResume(0x020B1212)) goto L_020B1212;
                if (TakePendingResume(0x020B1216)) goto L_020B1216;
                if (TakePendingResume(0x020B121E)) goto L_020B121E;
            }
            // Fetch costs are grouped by 32-byte-aligned block. The halfwords at 0x020B11FC and
            // 0x020B11FE fall in the 0x020B11E0 block, which gives the count of 2. The next four
            // instructions fall in the 0x020B1200 block.
            ST.Cycles += CPUTiming.FetchCycles(0x020B11E0, 2, true) + CPUTiming.FetchCycles(0x020B1200, 4, true);
            NoteBlock(ctx, 0x020B11FC);
            // Pending scheduler events are serviced only here at entry, before the stack is
            // touched.
            if (ST.Cycles >= ST.NextEvent) HandleEvents(ctx, 0x020B11FC);
            uint r13_80_ = ctx.R13;
            uint _t = r13_80_ - 0x10;
            // Frame layout from the new R13 upward is saved R2, R3, R4, then LR at +12. The
            // epilogue reads the same four offsets back.
            Write32(_t, ctx.R2);
            Write32(_t + 4, ctx.R3);
            Write32(_t + 8, ctx.R4);
            Write32(_t + 12, ctx.R14);
            ST.Cycles -= CPUTiming.SequentialSaving(_t, 4, true);
            ctx.R13 = r13_80_ - 0x10;
            // FUN_020A50C0 receives the routine's R0, R1 = 2, and R2 pointing at the lowest frame
            // slot.
            ctx.R1 = 0x2;
            ctx.R2 = ctx.R13;
            // ADDS r4, r0, #0x0
            {
                uint _a = ctx.R0, _b = 0x0, _r = _a + _b;
                // With an immediate of 0, C and V always come out false, and N and Z follow R0.
                // For example, R0 = 0 gives Z = true and N = false.
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R4 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
            // The return address 0x020B1208 is stored with bit 0 set, which marks it as Thumb
            // code.
            ctx.R14 = 0x020B1209;
            PushActiveCall(0x020B1208);
            Funcs.FUN_020A50C0(ctx);
            PopActiveCall();
            // During an unwind the method stops here unless TryResumeAt accepts this call site. In
            // that case execution continues at the label below as if the call had returned.
            if (IsUnwinding && !TryResumeAt(0x020B1208)) return;
            L_020B1208:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1200, 3, true);
            // Reads the slot whose address FUN_020A50C0 was given in R2, so R0 receives whatever
            // that call left there.
            ctx.R0 = Word(ctx.R13);
            ST.Cycles += CPUTiming.JumpCycles(0x02018244, false);
            ctx.R14 = 0x020B120F;
            PushActiveCall(0x020B120E);
            Funcs.FUN_02018244(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B120E)) return;
            L_020B120E:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1200, 2, true);
            ST.Cycles += CPUTiming.JumpCycles(0x02016CE0, true);
            ctx.R14 = 0x020B1213;
            PushActiveCall(0x020B1212);
            // This call is the only one that differs among the four routines. The other three call
            // FUN_02017034, FUN_02016BFC or FUN_0201719C at this point.
            Funcs.FUN_02016CE0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1212)) return;
            L_020B1212:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1200, 2, true);
            ST.Cycles += CPUTiming.JumpCycles(0x02017C1C, false);
            ctx.R14 = 0x020B1217;
            PushActiveCall(0x020B1216);
            Funcs.FUN_02017C1C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1216)) return;
            L_020B1216:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1200, 4, true);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // ADDS r0, r4, #0x0
            {
                // R1 takes FUN_02017C1C's result, and R0 takes back the argument that R4 has
                // preserved across the four calls.
                uint _a = ctx.R4, _b = 0x0, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R0 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
            ctx.R14 = 0x020B121f;
            PushActiveCall(0x020B121E);
            Funcs.FUN_020A44D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B121E)) return;
            L_020B121E:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1200, 1, true) + CPUTiming.FetchCycles(0x020B1220, 1, true);
            // After this extra cycle, MOVS sets R0 to 1 and clears N and Z, leaving C and V as the
            // ADDS before the last call left them.
            ST.Cycles += 1;
            // MOVS r0, #0x1
            ctx.N = (int)(ctx.R0 = 0x1) < 0; ctx.Z = ctx.R0 == 0;
            uint r13_95_ = ctx.R13;
            uint _s = r13_95_;
            // R2 is restored from the slot FUN_020A50C0 was pointed at, so it comes back with
            // whatever that slot now holds rather than necessarily the caller's R2.
            ctx.R2 = Read32(_s);
            ctx.R3 = Read32(_s + 4);
            ctx.R4 = Read32(_s + 8);
            uint _ret = Read32(_s + 12);
            ST.Cycles -= CPUTiming.SequentialSaving(_s, 4, false);
            // Releases the 16-byte frame, so R13 ends up equal to its value at entry.
            ctx.R13 = r13_95_ + 0x10;
            ST.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
            // A popped return address that differs from the entry LR means the stack slot was
            // changed. In that case control is sent to the popped address through IndirectJump and
            // TailJump.
            if ((_ret & ~1u) != _r16) {
                // Unsigned subtraction makes this true only for targets from 0x020B11FE to
                // 0x020B1221, which lie inside this routine's own body. For example, 0x020B1209
                // gives 0x020B1208 - 0x020B11FE = 0xA < 0x24 and throws, while any lower address
                // wraps to a huge value and does not.
                if ((_ret & ~1u) - 0x020B11FE < 0x24) throw JumpError("FUN_020B11FC", 0x020B1220, _ret);
                { uint _saved_r14 = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _saved_r14, _r16); }
            }
            // Bit 5 of the CPSR is the Thumb flag, and it is set from bit 0 of the return address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret & 1u) << 5), 255); // BX LR
        }

        /// <summary>
        /// Follows the same sequence as FUN_020B11FC, but its third call is FUN_02017034. The
        /// resume labels are at 0x020B1230 through 0x020B1246.
        /// </summary>
        public static void FUN_020B1224(RecompContext ctx) {
            NoteEntry(0x020B1224);
            uint _r16 = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B1230)) goto L_020B1230;
                if (TakePendingResume(0x020B1236)) goto L_020B1236;
                if (TakePendingResume(0x020B123A)) goto L_020B123A;
                if (TakePendingResume(0x020B123E)) goto L_020B123E;
                if (TakePendingResume(0x020B1246)) goto L_020B1246;
            }
            // The six prologue halfwords from 0x020B1224 to 0x020B122F all lie in the 0x020B1220
            // block, so a single fetch charge of 6 covers them.
            ST.Cycles += CPUTiming.FetchCycles(0x020B1220, 6, true);
            NoteBlock(ctx, 0x020B1224);
            if (ST.Cycles >= ST.NextEvent) HandleEvents(ctx, 0x020B1224);
            uint r13_80_ = ctx.R13;
            uint _t = r13_80_ - 0x10;
            Write32(_t, ctx.R2);
            Write32(_t + 4, ctx.R3);
            Write32(_t + 8, ctx.R4);
            Write32(_t + 12, ctx.R14);
            ST.Cycles -= CPUTiming.SequentialSaving(_t, 4, true);
            // R13 is lowered only after the four stores, which address the frame through _t.
            ctx.R13 = r13_80_ - 0x10;
            ctx.R1 = 0x2;
            ctx.R2 = ctx.R13;
            // ADDS r4, r0, #0x0
            {
                uint _a = ctx.R0, _b = 0x0, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R4 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
            ctx.R14 = 0x020B1231;
            PushActiveCall(0x020B1230);
            Funcs.FUN_020A50C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1230)) return;
            L_020B1230:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1220, 3, true);
            // Loads the output slot filled through R2 by FUN_020A50C0 and passes it as
            // FUN_02018244's argument.
            ctx.R0 = Word(ctx.R13);
            ST.Cycles += CPUTiming.JumpCycles(0x02018244, false);
            ctx.R14 = 0x020B1237;
            PushActiveCall(0x020B1236);
            Funcs.FUN_02018244(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1236)) return;
            L_020B1236:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1220, 2, true);
            ST.Cycles += CPUTiming.JumpCycles(0x02017034, true);
            ctx.R14 = 0x020B123b;
            PushActiveCall(0x020B123A);
            // This is the step specific to this routine; the calls before and after it match the
            // other three routines.
            Funcs.FUN_02017034(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B123A)) return;
            L_020B123A:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1220, 2, true);
            ST.Cycles += CPUTiming.JumpCycles(0x02017C1C, false);
            ctx.R14 = 0x020B123f;
            PushActiveCall(0x020B123E);
            Funcs.FUN_02017C1C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B123E)) return;
            L_020B123E:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1220, 1, true) + CPUTiming.FetchCycles(0x020B1240, 3, true);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // ADDS r0, r4, #0x0
            {
                // The argument kept in R4 becomes R0 for FUN_020A44D4, with FUN_02017C1C's result
                // in R1.
                uint _a = ctx.R4, _b = 0x0, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R0 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
            ctx.R14 = 0x020B1247;
            PushActiveCall(0x020B1246);
            Funcs.FUN_020A44D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1246)) return;
            L_020B1246:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1240, 2, true);
            ST.Cycles += 1;
            // MOVS r0, #0x1
            ctx.N = (int)(ctx.R0 = 0x1) < 0; ctx.Z = ctx.R0 == 0;
            uint r13_95_ = ctx.R13;
            uint _s = r13_95_;
            // R2, R3 and R4 come back from frame offsets 0, 4 and 8, and the return address from
            // offset 12.
            ctx.R2 = Read32(_s);
            ctx.R3 = Read32(_s + 4);
            ctx.R4 = Read32(_s + 8);
            uint _ret = Read32(_s + 12);
            ST.Cycles -= CPUTiming.SequentialSaving(_s, 4, false);
            ctx.R13 = r13_95_ + 0x10;
            ST.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
            if ((_ret & ~1u) != _r16) {
                // This traps redirected returns that land in 0x020B1226 to 0x020B1249, which is
                // this routine's own code range.
                if ((_ret & ~1u) - 0x020B1226 < 0x24) throw JumpError("FUN_020B1224", 0x020B1248, _ret);
                { uint _saved_r14 = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _saved_r14, _r16); }
            }
            // The redirected path also falls through to this CPSR write after TailJump, so both
            // paths set the Thumb state from the popped address.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret & 1u) << 5), 255); // BX LR
        }

        /// <summary>
        /// Identical sequence whose third call is FUN_02016BFC; it resumes at 0x020B1258 through
        /// 0x020B126E.
        /// </summary>
        public static void FUN_020B124C(RecompContext ctx) {
            NoteEntry(0x020B124C);
            uint _r16 = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B1258)) goto L_020B1258;
                if (TakePendingResume(0x020B125E)) goto L_020B125E;
                if (TakePendingResume(0x020B1262)) goto L_020B1262;
                if (TakePendingResume(0x020B1266)) goto L_020B1266;
                if (TakePendingResume(0x020B126E)) goto L_020B126E;
            }
            ST.Cycles += CPUTiming.FetchCycles(0x020B1240, 6, true);
            NoteBlock(ctx, 0x020B124C);
            if (ST.Cycles >= ST.NextEvent) HandleEvents(ctx, 0x020B124C);
            uint r13_80_ = ctx.R13;
            uint _t = r13_80_ - 0x10;
            Write32(_t, ctx.R2);
            Write32(_t + 4, ctx.R3);
            Write32(_t + 8, ctx.R4);
            Write32(_t + 12, ctx.R14);
            ST.Cycles -= CPUTiming.SequentialSaving(_t, 4, true);
            ctx.R13 = r13_80_ - 0x10;
            ctx.R1 = 0x2;
            ctx.R2 = ctx.R13;
            // ADDS r4, r0, #0x0
            {
                uint _a = ctx.R0, _b = 0x0, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R4 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
            ctx.R14 = 0x020B1259;
            PushActiveCall(0x020B1258);
            Funcs.FUN_020A50C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1258)) return;
            L_020B1258:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1240, 3, true);
            // Like the other routines, it forwards the frame's lowest word, as updated through the
            // R2 pointer, to FUN_02018244.
            ctx.R0 = Word(ctx.R13);
            ST.Cycles += CPUTiming.JumpCycles(0x02018244, false);
            ctx.R14 = 0x020B125f;
            PushActiveCall(0x020B125E);
            Funcs.FUN_02018244(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B125E)) return;
            L_020B125E:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1240, 1, true) + CPUTiming.FetchCycles(0x020B1260, 1, true);
            ST.Cycles += CPUTiming.JumpCycles(0x02016BFC, true);
            ctx.R14 = 0x020B1263;
            PushActiveCall(0x020B1262);
            // This is the only call that distinguishes this routine from its three neighbours.
            Funcs.FUN_02016BFC(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1262)) return;
            L_020B1262:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1260, 2, true);
            ST.Cycles += CPUTiming.JumpCycles(0x02017C1C, false);
            ctx.R14 = 0x020B1267;
            PushActiveCall(0x020B1266);
            Funcs.FUN_02017C1C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1266)) return;
            L_020B1266:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1260, 4, true);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // ADDS r0, r4, #0x0
            {
                uint _a = ctx.R4, _b = 0x0, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R0 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
            ctx.R14 = 0x020B126f;
            PushActiveCall(0x020B126E);
            Funcs.FUN_020A44D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B126E)) return;
            L_020B126E:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1260, 2, true);
            // These cycles are followed by setting R0 to 1 as the routine's return value, whatever
            // FUN_020A44D4 returned.
            ST.Cycles += 1;
            // MOVS r0, #0x1
            ctx.N = (int)(ctx.R0 = 0x1) < 0; ctx.Z = ctx.R0 == 0;
            uint r13_95_ = ctx.R13;
            uint _s = r13_95_;
            ctx.R2 = Read32(_s);
            ctx.R3 = Read32(_s + 4);
            ctx.R4 = Read32(_s + 8);
            uint _ret = Read32(_s + 12);
            ST.Cycles -= CPUTiming.SequentialSaving(_s, 4, false);
            ctx.R13 = r13_95_ + 0x10;
            ST.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
            if ((_ret & ~1u) != _r16) {
                // Throws only for return targets from 0x020B124E to 0x020B1271, so that a
                // redirected return cannot land inside this routine.
                if ((_ret & ~1u) - 0x020B124E < 0x24) throw JumpError("FUN_020B124C", 0x020B1270, _ret);
                { uint _saved_r14 = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _saved_r14, _r16); }
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret & 1u) << 5), 255); // BX LR
        }

        /// <summary>
        /// Identical sequence whose third call is FUN_0201719C; its resume labels run from
        /// 0x020B1280 to 0x020B1296.
        /// </summary>
        public static void FUN_020B1274(RecompContext ctx) {
            NoteEntry(0x020B1274);
            uint _r16 = ctx.R14 & ~1u;
            if (HasPendingResume) {
                if (TakePendingResume(0x020B1280)) goto L_020B1280;
                if (TakePendingResume(0x020B1286)) goto L_020B1286;
                if (TakePendingResume(0x020B128A)) goto L_020B128A;
                if (TakePendingResume(0x020B128E)) goto L_020B128E;
                if (TakePendingResume(0x020B1296)) goto L_020B1296;
            }
            // The six prologue halfwords starting at 0x020B1274 are charged against the 0x020B1260
            // block.
            ST.Cycles += CPUTiming.FetchCycles(0x020B1260, 6, true);
            NoteBlock(ctx, 0x020B1274);
            if (ST.Cycles >= ST.NextEvent) HandleEvents(ctx, 0x020B1274);
            uint r13_80_ = ctx.R13;
            uint _t = r13_80_ - 0x10;
            Write32(_t, ctx.R2);
            Write32(_t + 4, ctx.R3);
            Write32(_t + 8, ctx.R4);
            Write32(_t + 12, ctx.R14);
            ST.Cycles -= CPUTiming.SequentialSaving(_t, 4, true);
            ctx.R13 = r13_80_ - 0x10;
            ctx.R1 = 0x2;
            ctx.R2 = ctx.R13;
            // ADDS r4, r0, #0x0
            {
                uint _a = ctx.R0, _b = 0x0, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R4 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A50C0, true);
            ctx.R14 = 0x020B1281;
            PushActiveCall(0x020B1280);
            Funcs.FUN_020A50C0(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1280)) return;
            L_020B1280:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1280, 3, true);
            // R13 still points at the slot handed to FUN_020A50C0, because none of the calls since
            // the prologue has changed it.
            ctx.R0 = Word(ctx.R13);
            ST.Cycles += CPUTiming.JumpCycles(0x02018244, false);
            ctx.R14 = 0x020B1287;
            PushActiveCall(0x020B1286);
            Funcs.FUN_02018244(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1286)) return;
            L_020B1286:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1280, 2, true);
            ST.Cycles += CPUTiming.JumpCycles(0x0201719C, true);
            ctx.R14 = 0x020B128b;
            PushActiveCall(0x020B128A);
            // This is the routine-specific call, made with the result of FUN_02018244 left in the
            // registers.
            Funcs.FUN_0201719C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B128A)) return;
            L_020B128A:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1280, 2, true);
            ST.Cycles += CPUTiming.JumpCycles(0x02017C1C, false);
            ctx.R14 = 0x020B128f;
            PushActiveCall(0x020B128E);
            Funcs.FUN_02017C1C(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B128E)) return;
            L_020B128E:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1280, 4, true);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // ADDS r0, r4, #0x0
            {
                uint _a = ctx.R4, _b = 0x0, _r = _a + _b;
                ctx.N = (int)_r < 0; ctx.Z = _r == 0; ctx.C = _r < _a; ctx.V = ((int)((_a ^ _r) & (_b ^ _r))) < 0;
                ctx.R0 = _r;
            }
            ST.Cycles += CPUTiming.JumpCycles(0x020A44D4, true);
            ctx.R14 = 0x020B1297;
            PushActiveCall(0x020B1296);
            Funcs.FUN_020A44D4(ctx);
            PopActiveCall();
            if (IsUnwinding && !TryResumeAt(0x020B1296)) return;
            L_020B1296:
            ST.Cycles += CPUTiming.FetchCycles(0x020B1280, 2, true);
            ST.Cycles += 1;
            // MOVS r0, #0x1
            ctx.N = (int)(ctx.R0 = 0x1) < 0; ctx.Z = ctx.R0 == 0;
            uint r13_95_ = ctx.R13;
            uint _s = r13_95_;
            ctx.R2 = Read32(_s);
            ctx.R3 = Read32(_s + 4);
            ctx.R4 = Read32(_s + 8);
            uint _ret = Read32(_s + 12);
            ST.Cycles -= CPUTiming.SequentialSaving(_s, 4, false);
            ctx.R13 = r13_95_ + 0x10;
            ST.Cycles += CPUTiming.JumpCycles(_ret, (_ret & 1u) != 0);
            if ((_ret & ~1u) != _r16) {
                // The window runs from 0x020B1276 to 0x020B1299, covering this routine's body, so
                // redirected returns into it raise JumpError.
                if ((_ret & ~1u) - 0x020B1276 < 0x24) throw JumpError("FUN_020B1274", 0x020B1298, _ret);
                { uint _saved_r14 = ctx.R14; IndirectJump(ctx, _ret); TailJump(ctx, _saved_r14, _r16); }
            }
            // Completes the return by setting the Thumb flag from bit 0 of the popped address,
            // after any redirection above.
            ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((_ret & 1u) << 5), 255); // BX LR
        }
    }
}
