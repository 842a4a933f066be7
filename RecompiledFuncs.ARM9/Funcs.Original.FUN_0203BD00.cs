/*
 * Runs the ARM9 Thumb routine at 0x0203BD00 on a RecompContext, keeping its registers, flags,
 * stack memory and scheduler cycle count up to date as it goes. The routine takes an object
 * pointer in R0 and a second pointer in R1, reads a mode word at object+0x90 and picks one of
 * three paths. For mode 2 it calls the function found at offset 40 of the table the object's first
 * word points to, feeds that result to FUN_02027C68, then runs up to four probes that set or clear
 * bit 1 of the word at object+0x94. For mode 3 and for any other mode it builds stack data with
 * FUN_0203BFF4 and the same table call, then writes a series of words to fixed addresses. Every
 * path except the one that clears the bit ends with FUN_0202C06C on object+0x54 and FUN_0202C4A0
 * on object+0x5C. Recomp's pending-resume and unwinding state let the method leave after any call
 * and later be entered again at that call's return label.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static unsafe partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects R0 to point at the object used throughout and R1 at a structure whose word at
        /// offset 0xC is passed on to FUN_02027C68 or FUN_02027B28. R13 must leave at least 104
        /// bytes of writable stack below it: 20 for the saved registers and 84 for locals. R3 to R6
        /// and R13 are restored before a normal return, while R0 to R2 hold whatever the last
        /// callee or store left in them.
        /// </summary>
        public static void FUN_0203BD00(RecompContext ctx) {
            // Reports entry at this routine's own address, 33799424, which the labels show is
            // 0x0203BD00; every later decimal PC in this method is an address inside the routine
            // and matches the hex in the label of the same name.
            Recomp.NoteEntry(33799424);
            // The caller's return address with the Thumb bit cleared; the epilogue compares the
            // popped return address with it to tell a plain return from a jump elsewhere.
            uint entryPC = ctx.R14 & ~1u;
            // When a resume is pending, each TakePendingResume test offers one resumable address,
            // and the first one that returns true jumps straight to its label, skipping the
            // prologue; the code after each label reads the frame and R4 to R6 without setting
            // them up again, so these must be as they were when the method left at that point.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(33799448)) { goto L_0203BD18; }
                if (Recomp.TakePendingResume(33799450)) { goto L_0203BD1A; }
                if (Recomp.TakePendingResume(33799456)) { goto L_0203BD20; }
                if (Recomp.TakePendingResume(33799484)) { goto L_0203BD3C; }
                if (Recomp.TakePendingResume(33799524)) { goto L_0203BD64; }
                if (Recomp.TakePendingResume(33799528)) { goto L_0203BD68; }
                if (Recomp.TakePendingResume(33799536)) { goto L_0203BD70; }
                if (Recomp.TakePendingResume(33799550)) { goto L_0203BD7E; }
                if (Recomp.TakePendingResume(33799554)) { goto L_0203BD82; }
                if (Recomp.TakePendingResume(33799558)) { goto L_0203BD86; }
                if (Recomp.TakePendingResume(33799574)) { goto L_0203BD96; }
                if (Recomp.TakePendingResume(33799578)) { goto L_0203BD9A; }
                if (Recomp.TakePendingResume(33799586)) { goto L_0203BDA2; }
                if (Recomp.TakePendingResume(33799600)) { goto L_0203BDB0; }
                if (Recomp.TakePendingResume(33799606)) { goto L_0203BDB6; }
                if (Recomp.TakePendingResume(33799622)) { goto L_0203BDC6; }
                if (Recomp.TakePendingResume(33799626)) { goto L_0203BDCA; }
                if (Recomp.TakePendingResume(33799634)) { goto L_0203BDD2; }
                if (Recomp.TakePendingResume(33799648)) { goto L_0203BDE0; }
                if (Recomp.TakePendingResume(33799654)) { goto L_0203BDE6; }
                if (Recomp.TakePendingResume(33799670)) { goto L_0203BDF6; }
                if (Recomp.TakePendingResume(33799674)) { goto L_0203BDFA; }
                if (Recomp.TakePendingResume(33799682)) { goto L_0203BE02; }
                if (Recomp.TakePendingResume(33799696)) { goto L_0203BE10; }
                if (Recomp.TakePendingResume(33799702)) { goto L_0203BE16; }
                if (Recomp.TakePendingResume(33799704)) { goto L_0203BE18; }
                if (Recomp.TakePendingResume(33799732)) { goto L_0203BE34; }
                if (Recomp.TakePendingResume(33799748)) { goto L_0203BE44; }
                if (Recomp.TakePendingResume(33799760)) { goto L_0203BE50; }
                if (Recomp.TakePendingResume(33799776)) { goto L_0203BE60; }
                if (Recomp.TakePendingResume(33799822)) { goto L_0203BE7E; }
                if (Recomp.TakePendingResume(33799834)) { goto L_0203BE8A; }
                if (Recomp.TakePendingResume(33799850)) { goto L_0203BE9A; }
                if (Recomp.TakePendingResume(33799872)) { goto L_0203BEB0; }
                if (Recomp.TakePendingResume(33799904)) { goto L_0203BED0; }
                if (Recomp.TakePendingResume(33799914)) { goto L_0203BEDA; }
                if (Recomp.TakePendingResume(33799918)) { goto L_0203BEDE; }
                if (Recomp.TakePendingResume(33799926)) { goto L_0203BEE6; }
            }
            // Charges the opening block, then lets the scheduler run any due events before any
            // register or memory is changed; the same NoteBlock and HandleEvents pair heads each
            // wait loop below, so those loops also give events a chance to run.
            Scheduler.Cycles += CPUTiming.FetchCycles(33799424, 9, true);
            Recomp.NoteBlock(ctx, 33799424);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33799424);
            }
            uint _0203BD00_sp = ctx.R13;
            // Saves R3 to R6 and the return address as five words just below the stack pointer,
            // lowest register at the lowest address; the epilogue reads them back from the same
            // offsets 0 to 16.
            uint _0203BD00_base = _0203BD00_sp - 20; /* PUSH {R3-R6, LR} */
            Memory.Write32(_0203BD00_base, ctx.R3);
            Memory.Write32(_0203BD00_base + 4, ctx.R4);
            Memory.Write32(_0203BD00_base + 8, ctx.R5);
            Memory.Write32(_0203BD00_base + 12, ctx.R6);
            Memory.Write32(_0203BD00_base + 16, ctx.R14);
            // Takes back from the charge the cycles CPUTiming credits for the five stores done as
            // one sequential burst.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BD00_base, 5, true);
            ctx.R13 = _0203BD00_sp - 20;
            // Reserves an 84-byte local frame. R13+0/4 and +16/20 keep words copied aside across
            // the table calls, +8 and +24 receive FUN_0203BFF4 output, +32 and +72 are the two
            // buffers handed to FUN_02001C60, and +36, +48 and +60 each hold a three-word copy of
            // what a table call returned.
            ctx.R13 = ctx.R13 - 84;
            // R5 keeps the object and R4 the second argument for the rest of the routine; as
            // callee-saved registers they survive every call below.
            ctx.R5 = ctx.R0; /* MOV R5, R0 */
            ctx.R4 = ctx.R1; /* MOV R4, R1 */
            ctx.R1 = ctx.R5; /* MOV R1, R5 */
            ctx.R1 = ctx.R1 + 144;
            // Loads the mode word at object+0x90 that selects one of the three paths.
            ctx.R1 = Loads.Word(ctx.R1); /* LDR R1, [R1, #0x90] */
            uint _0203BD00_lhs = ctx.R1;
            uint _0203BD00_rhs = 0x2;
            uint _0203BD00_result = _0203BD00_lhs - _0203BD00_rhs;
            // Sets all four flags for R1 - 2, but only Z is tested: a mode of 2 branches to
            // L_0203BD1A and any other value falls through to the second test.
            ctx.N = (int)_0203BD00_result < 0; ctx.Z = _0203BD00_result == 0; ctx.C = _0203BD00_lhs >= _0203BD00_rhs; ctx.V = (int)((_0203BD00_lhs ^ _0203BD00_rhs) & (_0203BD00_lhs ^ _0203BD00_result)) < 0; /* CMP R1, #2 */
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33799450, true); goto L_0203BD1A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33799424, 2, true);
            // The second test, R1 - 3, updates only Z. Example: mode 3 gives 0, so Z is set and
            // control goes to L_0203BE44; mode 0 or 5 gives a non-zero difference and goes through
            // L_0203BD18 to L_0203BE7E.
            uint _0203BD00_diff = ctx.R1 - 3;
            ctx.Z = _0203BD00_diff == 0;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33799448, true); goto L_0203BD18; } Scheduler.Cycles += CPUTiming.FetchCycles(33799424, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(33799748, true); goto L_0203BE44;
            L_0203BD18:
            /* PC = 33799448 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799424, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(33799822, true); goto L_0203BE7E;
            L_0203BD1A:
            /* PC = 33799450 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799424, 3, true);
            // Reads the object's first word as a table pointer and takes the function pointer at
            // offset 40 of that table; R0 still equals the object, so the object is the call's
            // first argument.
            ctx.R1 = Loads.Word(ctx.R0); /* LDR R1, [R0] */
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            uint _0203BD1A_call_target = ctx.R1;
            // The return address is the next instruction, 33799456, with bit 0 set to mark Thumb
            // state; the epilogue uses this same bit 0 convention when it sets the state bit of
            // CPSR.
            ctx.R14 = 33799457;
            Scheduler.Cycles += CPUTiming.JumpCycles(_0203BD1A_call_target, (_0203BD1A_call_target & 1) != 0); /* BLX R1 */
            ctx.R14 = 33799457;
            // The target comes from memory, so the callee is looked up at run time through
            // Recomp.LookupFunc instead of being called directly like the BL sites below.
            Recomp.LookupFunc(_0203BD1A_call_target)(ctx);
            // If an unwind is in progress, the method leaves unless Recomp.TryResumeAt accepts
            // 33799456; the same guard follows every call, and each guarded address is both a
            // label here and an entry in the TakePendingResume table at the top.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799456)) return;
            L_0203BD20:
            /* PC = 33799456 */ Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33799456, 14, true);
            ctx.R6 = ctx.R0; /* MOV R6, R0 */
            ctx.R3 = ctx.R13 + 60;
            // Copies the three words that the table call's result points at into the frame at
            // R13+60: the first two through LDMIA/STMIA, the third through the separate LDR at the
            // advanced R6 and STR at the advanced R3.
            uint _0203BD20_base = ctx.R6; /* LDMIA R6, {R0-R1} */
            ctx.R0 = Memory.Read32(_0203BD20_base);
            ctx.R1 = Memory.Read32(_0203BD20_base + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BD20_base, 2, false);
            ctx.R6 = _0203BD20_base + 8;
            ctx.R2 = ctx.R3; /* MOV R2, R3 */
            uint _0203BD20_base_1 = ctx.R3; /* STMIA R3, {R0-R1} */
            Memory.Write32(_0203BD20_base_1, ctx.R0);
            Memory.Write32(_0203BD20_base_1 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BD20_base_1, 2, true);
            ctx.R3 = _0203BD20_base_1 + 8;
            ctx.R0 = Loads.Word(ctx.R6); /* LDR R0, [R6] */
            uint _0203BD20_lhs = ctx.R2;
            uint _0203BD20_rhs = 0x0;
            uint _0203BD20_result = _0203BD20_lhs + _0203BD20_rhs;
            ctx.C = _0203BD20_result < _0203BD20_lhs;
            ctx.V = (int)((_0203BD20_lhs ^ _0203BD20_result) & (_0203BD20_rhs ^ _0203BD20_result)) < 0;
            // R1 becomes the address of that frame copy, so FUN_02027C68 works on the copy and not
            // on the callee's own storage.
            ctx.R1 = _0203BD20_result; /* ADD Rd, Rs, Rn (T) */
            Memory.Write32(ctx.R3, ctx.R0); /* STR R0, [R3] */
            // R2 follows the pointer at object+0x78 and takes the unsigned halfword at offset 0x12
            // of the structure it points to; R0 is the word at offset 0xC of the second argument.
            ctx.R2 = Loads.Word(ctx.R5 + 120); /* LDR R2, [R5, #0x78] */
            ctx.R0 = Loads.Word(ctx.R4 + 12); /* LDR R0, [R4, #0xC] */
            ctx.R2 = Loads.Halfword(ctx.R2 + 18); /* LDRH R2, [R2, #0x12] */
            uint _0203BD20_a8 = 0x0;
            ctx.N = (int)_0203BD20_a8 < 0;
            ctx.Z = _0203BD20_a8 == 0;
            // Fourth argument is zero, so the call gets R0 = [R4+0xC], R1 = the copy, R2 = that
            // halfword, R3 = 0.
            ctx.R3 = _0203BD20_a8; /* MOV R3, #0 */
            Scheduler.Cycles += CPUTiming.JumpCycles(33717352, false);
            ctx.R14 = 33799485;
            // PushActiveCall and PopActiveCall bracket each direct call with its return-site
            // address, the same address later checked by TryResumeAt.
            Recomp.PushActiveCall(33799484);
            Funcs.FUN_02027C68(ctx); /* BL 0x02027C68 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799484)) return;
            L_0203BD3C:
            /* PC = 33799484 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799456, 2, true) + CPUTiming.FetchCycles(33799488, 16, true) + CPUTiming.FetchCycles(33799520, 2, true);
            // Only the low 16 bits of the result are kept, at object+0x34; that halfword is read
            // back sign-extended as the third argument of the first and the fourth FUN_0203BF0C
            // probes.
            Memory.Write16(ctx.R5 + 52, (ushort)ctx.R0); /* STRH R0, [R5, #0x34] */
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            ctx.R0 = ctx.R0 + 136;
            // R2 takes the word at object+0x88 and R0 the word at object+0x84, for the stores
            // below.
            ctx.R2 = Loads.Word(ctx.R0); /* LDR R2, [R0, #0x88] */
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            uint _0203BD3C_lhs = ctx.R0;
            uint _0203BD3C_rhs = 0x84;
            uint _0203BD3C_result = _0203BD3C_lhs + _0203BD3C_rhs;
            ctx.V = (int)((_0203BD3C_lhs ^ _0203BD3C_result) & (_0203BD3C_rhs ^ _0203BD3C_result)) < 0;
            ctx.R0 = _0203BD3C_result; /* ADD Rd, Rs, Rn (T) */
            ctx.R0 = Loads.Word(ctx.R0); /* LDR R0, [R0, #0x84] */
            // Charges a word read from 33799932, just past the routine's last instruction, which
            // supplies the constant address put in R1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33799932);
            ctx.R1 = 67109996;
            // Three word stores in a row go to one fixed address, in this order: the word from
            // object+0x84, the word from object+0x88, then the shifted value computed below.
            Memory.Write32(ctx.R1, ctx.R0); /* STR R0, [R1] */
            Memory.Write32(ctx.R1, ctx.R2); /* STR R2, [R1] */
            uint _0203BD3C_x = ctx.R1;
            uint _0203BD3C_shift = 14;
            ctx.C = (_0203BD3C_x & (1u << (int)(_0203BD3C_shift - 1))) != 0;
            uint _0203BD3C_result_1 = _0203BD3C_x >> (int)_0203BD3C_shift;
            // Shifts the address constant itself: 67109996 >> 14 = 4096, and C takes bit 13 of the
            // address, which is 0.
            ctx.R0 = _0203BD3C_result_1; /* LSR Rd, Rs, #imm (T) */
            Memory.Write32(ctx.R1, ctx.R0); /* STR R0, [R1] */
            ctx.R0 = 0x20;
            ctx.R1 = 0x32;
            uint _0203BD3C_x_1 = 0x34;
            ctx.N = (int)_0203BD3C_x_1 < 0; ctx.Z = _0203BD3C_x_1 == 0; ctx.R2 = _0203BD3C_x_1; /* MOV R2, #0x34 */
            // Loads the signed halfwords at object+0x20, +0x32 and +0x34 through register offsets
            // as the three arguments of the first probe.
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); /* LDRSH R0, [R5, R0] */
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1); /* LDRSH R1, [R5, R1] */
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2); /* LDRSH R2, [R5, R2] */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799948, true);
            ctx.R14 = 33799525;
            Recomp.PushActiveCall(33799524);
            // First probe. The four probes differ only in their arguments, each read from the
            // object as signed halfwords: offsets (0x20, 0x32, 0x34), (0x20, 0x22, 0x24), (0x30,
            // 0x22, 0x24) and (0x30, 0x32, 0x34).
            Funcs.FUN_0203BF0C(ctx); /* BL 0x0203BF0C */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799524)) return;
            L_0203BD64:
            /* PC = 33799524 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799520, 2, true);
            // R4 and R6 point at two frame buffers, R13+72 and R13+32, passed to FUN_02001C60 as
            // R0 and R1 on every pass; being callee-saved, they stay valid across the loop's
            // calls.
            ctx.R4 = ctx.R13 + 72;
            ctx.R6 = ctx.R13 + 32;
            L_0203BD68:
            /* PC = 33799528 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799520, 4, true);
            // Head of the wait loop, so pending events are handled on each pass.
            Recomp.NoteBlock(ctx, 33799528);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33799528);
            }
            ctx.R0 = ctx.R4; /* MOV R0, R4 */
            uint _0203BD68_lhs = ctx.R6;
            uint _0203BD68_rhs = 0x0;
            uint _0203BD68_result = _0203BD68_lhs + _0203BD68_rhs;
            ctx.N = (int)_0203BD68_result < 0; ctx.Z = _0203BD68_result == 0; ctx.C = _0203BD68_result < _0203BD68_lhs; ctx.V = (int)((_0203BD68_lhs ^ _0203BD68_result) & (_0203BD68_rhs ^ _0203BD68_result)) < 0;
            ctx.R1 = _0203BD68_result; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33561696, true);
            ctx.R14 = 33799537;
            Recomp.PushActiveCall(33799536);
            // FUN_02001C60 is called with the same two buffers on each pass.
            Funcs.FUN_02001C60(ctx); /* BL 0x02001C60 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799536)) return;
            L_0203BD70:
            /* PC = 33799536 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799520, 2, true);
            uint _0203BD70_rhs = ctx.R0;
            ctx.Z = _0203BD70_rhs == 0;
            // A non-zero result repeats the call; there is no count limit, so the loop ends only
            // when FUN_02001C60 returns zero.
            if (!(ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(33799528, true); goto L_0203BD68; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33799520, 5, true);
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            // FUN_0203BF28 then gets object+24 in R0 and the R13+72 buffer in R1, and its result
            // decides this probe.
            ctx.R0 = ctx.R0 + 24;
            uint _0203BD70_lhs_1 = ctx.R4;
            uint _0203BD70_rhs_1 = 0x0;
            uint _0203BD70_result_1 = _0203BD70_lhs_1 + _0203BD70_rhs_1;
            ctx.N = (int)_0203BD70_result_1 < 0; ctx.Z = _0203BD70_result_1 == 0; ctx.C = _0203BD70_result_1 < _0203BD70_lhs_1; ctx.V = (int)((_0203BD70_lhs_1 ^ _0203BD70_result_1) & (_0203BD70_rhs_1 ^ _0203BD70_result_1)) < 0;
            ctx.R1 = _0203BD70_result_1; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799976, true);
            ctx.R14 = 33799551;
            Recomp.PushActiveCall(33799550);
            Funcs.FUN_0203BF28(ctx); /* BL 0x0203BF28 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799550)) return;
            L_0203BD7E:
            /* PC = 33799550 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799520, 1, true) + CPUTiming.FetchCycles(33799552, 1, true);
            uint _0203BD7E_lhs = ctx.R0;
            uint _0203BD7E_rhs = 0x0;
            uint _0203BD7E_result = _0203BD7E_lhs - _0203BD7E_rhs;
            // A zero result means this probe failed, and the next argument set is tried at
            // L_0203BD86; a non-zero result falls straight into L_0203BD82, which reports success.
            ctx.Z = _0203BD7E_result == 0; ctx.C = _0203BD7E_lhs >= _0203BD7E_rhs; ctx.V = (int)((_0203BD7E_lhs ^ _0203BD7E_rhs) & (_0203BD7E_lhs ^ _0203BD7E_result)) < 0;if (_0203BD7E_result == 0) { Scheduler.Cycles += CPUTiming.JumpCycles(33799558, true); goto L_0203BD86; }
            L_0203BD82:
            /* PC = 33799554 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799552, 2, true);
            Recomp.NoteBlock(ctx, 33799554);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33799554);
            }
            // Success flag for L_0203BE18; a non-zero FUN_0203BF28 result from any of the four
            // probes lands here, so the remaining probes are skipped.
            ctx.R0 = 0x1;
            Scheduler.Cycles += CPUTiming.JumpCycles(33799704, true); goto L_0203BE18;
            L_0203BD86:
            /* PC = 33799558 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799552, 8, true);
            // Second probe keeps offset 0x20 but uses the halfwords at 0x22 and 0x24.
            ctx.R0 = 0x20;
            ctx.R1 = 0x22;
            uint _0203BD86_x = 0x24;
            ctx.N = (int)_0203BD86_x < 0; ctx.Z = _0203BD86_x == 0; ctx.R2 = _0203BD86_x; /* MOV R2, #0x24 */
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); /* LDRSH R0, [R5, R0] */
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1); /* LDRSH R1, [R5, R1] */
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2); /* LDRSH R2, [R5, R2] */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799948, true);
            ctx.R14 = 33799575;
            Recomp.PushActiveCall(33799574);
            Funcs.FUN_0203BF0C(ctx); /* BL 0x0203BF0C */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799574)) return;
            L_0203BD96:
            /* PC = 33799574 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799552, 2, true);
            ctx.R4 = ctx.R13 + 72;
            ctx.R6 = ctx.R13 + 32;
            L_0203BD9A:
            /* PC = 33799578 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799552, 3, true) + CPUTiming.FetchCycles(33799584, 1, true);
            Recomp.NoteBlock(ctx, 33799578);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33799578);
            }
            ctx.R0 = ctx.R4; /* MOV R0, R4 */
            uint _0203BD9A_lhs = ctx.R6;
            uint _0203BD9A_rhs = 0x0;
            uint _0203BD9A_result = _0203BD9A_lhs + _0203BD9A_rhs;
            ctx.N = (int)_0203BD9A_result < 0; ctx.Z = _0203BD9A_result == 0; ctx.C = _0203BD9A_result < _0203BD9A_lhs; ctx.V = (int)((_0203BD9A_lhs ^ _0203BD9A_result) & (_0203BD9A_rhs ^ _0203BD9A_result)) < 0;
            ctx.R1 = _0203BD9A_result; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33561696, true);
            ctx.R14 = 33799587;
            Recomp.PushActiveCall(33799586);
            Funcs.FUN_02001C60(ctx); /* BL 0x02001C60 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799586)) return;
            L_0203BDA2:
            /* PC = 33799586 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799584, 2, true);
            uint _0203BDA2_rhs = ctx.R0;
            ctx.Z = _0203BDA2_rhs == 0;
            // Same wait loop as in the first probe: repeats until FUN_02001C60 returns zero.
            if (!(ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(33799578, true); goto L_0203BD9A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33799584, 5, true);
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            ctx.R0 = ctx.R0 + 24;
            uint _0203BDA2_lhs = ctx.R4;
            uint _0203BDA2_rhs_1 = 0x0;
            uint _0203BDA2_result_1 = _0203BDA2_lhs + _0203BDA2_rhs_1;
            ctx.N = (int)_0203BDA2_result_1 < 0; ctx.Z = _0203BDA2_result_1 == 0; ctx.C = _0203BDA2_result_1 < _0203BDA2_lhs; ctx.V = (int)((_0203BDA2_lhs ^ _0203BDA2_result_1) & (_0203BDA2_rhs_1 ^ _0203BDA2_result_1)) < 0;
            ctx.R1 = _0203BDA2_result_1; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799976, true);
            ctx.R14 = 33799601;
            Recomp.PushActiveCall(33799600);
            Funcs.FUN_0203BF28(ctx); /* BL 0x0203BF28 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799600)) return;
            L_0203BDB0:
            /* PC = 33799600 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799584, 2, true);
            uint _0203BDB0_lhs = ctx.R0;
            uint _0203BDB0_rhs = 0x0;
            uint _0203BDB0_result = _0203BDB0_lhs - _0203BDB0_rhs;
            // Zero moves on to the third probe at L_0203BDB6; non-zero goes to L_0203BD82 through
            // the jump that follows.
            ctx.Z = _0203BDB0_result == 0; ctx.C = _0203BDB0_lhs >= _0203BDB0_rhs; ctx.V = (int)((_0203BDB0_lhs ^ _0203BDB0_rhs) & (_0203BDB0_lhs ^ _0203BDB0_result)) < 0;if (_0203BDB0_result == 0) { Scheduler.Cycles += CPUTiming.JumpCycles(33799606, true); goto L_0203BDB6; }
            /* PC = 33799602 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799584, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(33799554, true); goto L_0203BD82;
            L_0203BDB6:
            /* PC = 33799606 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799584, 5, true) + CPUTiming.FetchCycles(33799616, 3, true);
            // Third probe uses offset 0x30 with 0x22 and 0x24.
            ctx.R0 = 0x30;
            ctx.R1 = 0x22;
            uint _0203BDB6_x = 0x24;
            ctx.N = (int)_0203BDB6_x < 0; ctx.Z = _0203BDB6_x == 0; ctx.R2 = _0203BDB6_x; /* MOV R2, #0x24 */
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); /* LDRSH R0, [R5, R0] */
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1); /* LDRSH R1, [R5, R1] */
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2); /* LDRSH R2, [R5, R2] */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799948, true);
            ctx.R14 = 33799623;
            Recomp.PushActiveCall(33799622);
            Funcs.FUN_0203BF0C(ctx); /* BL 0x0203BF0C */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799622)) return;
            L_0203BDC6:
            /* PC = 33799622 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799616, 2, true);
            ctx.R4 = ctx.R13 + 72;
            ctx.R6 = ctx.R13 + 32;
            L_0203BDCA:
            /* PC = 33799626 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799616, 4, true);
            Recomp.NoteBlock(ctx, 33799626);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33799626);
            }
            ctx.R0 = ctx.R4; /* MOV R0, R4 */
            uint _0203BDCA_lhs = ctx.R6;
            uint _0203BDCA_rhs = 0x0;
            uint _0203BDCA_result = _0203BDCA_lhs + _0203BDCA_rhs;
            ctx.N = (int)_0203BDCA_result < 0; ctx.Z = _0203BDCA_result == 0; ctx.C = _0203BDCA_result < _0203BDCA_lhs; ctx.V = (int)((_0203BDCA_lhs ^ _0203BDCA_result) & (_0203BDCA_rhs ^ _0203BDCA_result)) < 0;
            ctx.R1 = _0203BDCA_result; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33561696, true);
            ctx.R14 = 33799635;
            Recomp.PushActiveCall(33799634);
            Funcs.FUN_02001C60(ctx); /* BL 0x02001C60 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799634)) return;
            L_0203BDD2:
            /* PC = 33799634 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799616, 2, true);
            uint _0203BDD2_rhs = ctx.R0;
            ctx.Z = _0203BDD2_rhs == 0;
            // Same unbounded wait loop, for the third probe.
            if (!(ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(33799626, true); goto L_0203BDCA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33799616, 5, true);
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            ctx.R0 = ctx.R0 + 24;
            uint _0203BDD2_lhs = ctx.R4;
            uint _0203BDD2_rhs_1 = 0x0;
            uint _0203BDD2_result_1 = _0203BDD2_lhs + _0203BDD2_rhs_1;
            ctx.N = (int)_0203BDD2_result_1 < 0; ctx.Z = _0203BDD2_result_1 == 0; ctx.C = _0203BDD2_result_1 < _0203BDD2_lhs; ctx.V = (int)((_0203BDD2_lhs ^ _0203BDD2_result_1) & (_0203BDD2_rhs_1 ^ _0203BDD2_result_1)) < 0;
            ctx.R1 = _0203BDD2_result_1; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799976, true);
            ctx.R14 = 33799649;
            Recomp.PushActiveCall(33799648);
            Funcs.FUN_0203BF28(ctx); /* BL 0x0203BF28 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799648)) return;
            L_0203BDE0:
            /* PC = 33799648 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799648, 2, true);
            uint _0203BDE0_lhs = ctx.R0;
            uint _0203BDE0_rhs = 0x0;
            uint _0203BDE0_result = _0203BDE0_lhs - _0203BDE0_rhs;
            // Zero moves on to the fourth probe; non-zero goes to L_0203BD82.
            ctx.Z = _0203BDE0_result == 0; ctx.C = _0203BDE0_lhs >= _0203BDE0_rhs; ctx.V = (int)((_0203BDE0_lhs ^ _0203BDE0_rhs) & (_0203BDE0_lhs ^ _0203BDE0_result)) < 0;if (_0203BDE0_result == 0) { Scheduler.Cycles += CPUTiming.JumpCycles(33799654, true); goto L_0203BDE6; }
            /* PC = 33799650 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799648, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(33799554, true); goto L_0203BD82;
            L_0203BDE6:
            /* PC = 33799654 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799648, 8, true);
            // Fourth and last probe uses offset 0x30 with 0x32 and 0x34; if it also fails, R0
            // becomes 0.
            ctx.R0 = 0x30;
            ctx.R1 = 0x32;
            uint _0203BDE6_x = 0x34;
            ctx.N = (int)_0203BDE6_x < 0; ctx.Z = _0203BDE6_x == 0; ctx.R2 = _0203BDE6_x; /* MOV R2, #0x34 */
            ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0); /* LDRSH R0, [R5, R0] */
            ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1); /* LDRSH R1, [R5, R1] */
            ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2); /* LDRSH R2, [R5, R2] */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799948, true);
            ctx.R14 = 33799671;
            Recomp.PushActiveCall(33799670);
            Funcs.FUN_0203BF0C(ctx); /* BL 0x0203BF0C */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799670)) return;
            L_0203BDF6:
            /* PC = 33799670 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799648, 2, true);
            ctx.R4 = ctx.R13 + 72;
            ctx.R6 = ctx.R13 + 32;
            L_0203BDFA:
            /* PC = 33799674 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799648, 3, true) + CPUTiming.FetchCycles(33799680, 1, true);
            Recomp.NoteBlock(ctx, 33799674);
            if (Scheduler.Cycles >= Scheduler.NextEvent) {
                Recomp.HandleEvents(ctx, 33799674);
            }
            ctx.R0 = ctx.R4; /* MOV R0, R4 */
            uint _0203BDFA_lhs = ctx.R6;
            uint _0203BDFA_rhs = 0x0;
            uint _0203BDFA_result = _0203BDFA_lhs + _0203BDFA_rhs;
            ctx.N = (int)_0203BDFA_result < 0; ctx.Z = _0203BDFA_result == 0; ctx.C = _0203BDFA_result < _0203BDFA_lhs; ctx.V = (int)((_0203BDFA_lhs ^ _0203BDFA_result) & (_0203BDFA_rhs ^ _0203BDFA_result)) < 0;
            ctx.R1 = _0203BDFA_result; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33561696, true);
            ctx.R14 = 33799683;
            Recomp.PushActiveCall(33799682);
            Funcs.FUN_02001C60(ctx); /* BL 0x02001C60 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799682)) return;
            L_0203BE02:
            /* PC = 33799682 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799680, 2, true);
            uint _0203BE02_rhs = ctx.R0;
            ctx.Z = _0203BE02_rhs == 0;
            // Same unbounded wait loop, for the fourth probe.
            if (!(ctx.Z)) { Scheduler.Cycles += CPUTiming.JumpCycles(33799674, true); goto L_0203BDFA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33799680, 5, true);
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            ctx.R0 = ctx.R0 + 24;
            uint _0203BE02_lhs = ctx.R4;
            uint _0203BE02_rhs_1 = 0x0;
            uint _0203BE02_result_1 = _0203BE02_lhs + _0203BE02_rhs_1;
            ctx.N = (int)_0203BE02_result_1 < 0; ctx.Z = _0203BE02_result_1 == 0; ctx.C = _0203BE02_result_1 < _0203BE02_lhs; ctx.V = (int)((_0203BE02_lhs ^ _0203BE02_result_1) & (_0203BE02_rhs_1 ^ _0203BE02_result_1)) < 0;
            ctx.R1 = _0203BE02_result_1; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799976, true);
            ctx.R14 = 33799697;
            Recomp.PushActiveCall(33799696);
            Funcs.FUN_0203BF28(ctx); /* BL 0x0203BF28 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799696)) return;
            L_0203BE10:
            /* PC = 33799696 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799680, 2, true);
            uint _0203BE10_lhs = ctx.R0;
            // Zero goes to L_0203BE16 because no probe succeeded; non-zero goes back to L_0203BD82
            // for R0 = 1.
            ctx.Z = _0203BE10_lhs == 0; if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33799702, true); goto L_0203BE16; }
            /* PC = 33799698 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799680, 1, true); Scheduler.Cycles += CPUTiming.JumpCycles(33799554, true); goto L_0203BD82;
            L_0203BE16:
            /* PC = 33799702 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799680, 1, true);
            // Failure flag, reached only after all four probes returned zero.
            ctx.R0 = 0x0;
            L_0203BE18:
            /* PC = 33799704 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799680, 2, true);
            uint _0203BE18_lhs = ctx.R0;
            // R0 is now 1 or 0. Zero clears bit 1 at object+0x94 and returns without the two
            // closing calls; non-zero sets that bit and continues to FUN_0202C06C and
            // FUN_0202C4A0.
            ctx.Z = _0203BE18_lhs == 0; if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(33799732, true); goto L_0203BE34; }
            Scheduler.Cycles += CPUTiming.FetchCycles(33799680, 2, true) + CPUTiming.FetchCycles(33799712, 10, true);
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            ctx.R0 = ctx.R0 + 148;
            ctx.R1 = Loads.Word(ctx.R0); /* LDR R1, [R0, #0x94] */
            ctx.R0 = 0x2;
            ctx.R1 = ctx.R1 | ctx.R0;
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            ctx.R0 = ctx.R0 + 148;
            // Read-modify-write that changes only bit 1 (value 2) of the word at object+0x94 and
            // keeps the other bits; example: 0x5 becomes 0x7, and 0x7 stays 0x7.
            Memory.Write32(ctx.R0, ctx.R1); /* STR R1, [R0, #0x94] */
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            uint _0203BE18_lhs_1 = ctx.R0;
            uint _0203BE18_rhs_1 = 0x54;
            uint _0203BE18_result_1 = _0203BE18_lhs_1 + _0203BE18_rhs_1;
            ctx.C = _0203BE18_result_1 < _0203BE18_lhs_1; ctx.V = (int)((_0203BE18_lhs_1 ^ _0203BE18_result_1) & (_0203BE18_rhs_1 ^ _0203BE18_result_1)) < 0;
            ctx.R0 = _0203BE18_result_1; /* ADD Rd, Rs, Rn (T) */
            uint _0203BE18_x = 0x0;
            // Arguments for FUN_0202C06C are object+0x54 and zero; jumping to L_0203BEDA skips the
            // fixed-address stores that the other two paths make.
            ctx.N = (int)_0203BE18_x < 0; ctx.Z = _0203BE18_x == 0; ctx.R1 = _0203BE18_x; /* MOV R1, #0 */
            Scheduler.Cycles += CPUTiming.JumpCycles(33799914, true); goto L_0203BEDA;
            L_0203BE34:
            /* PC = 33799732 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799712, 6, true) + CPUTiming.FetchCycles(33799744, 2, true);
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            ctx.R0 = ctx.R0 + 148;
            ctx.R1 = Loads.Word(ctx.R0); /* LDR R1, [R0, #0x94] */
            ctx.R0 = 0x2;
            // Clears bit 1 and keeps the rest; example: 0x7 becomes 0x5, and 0x5 stays 0x5.
            ctx.R1 = ctx.R1 & ~ctx.R0;
            uint _0203BE34_lhs = ctx.R5;
            uint _0203BE34_rhs = 0x94;
            uint _0203BE34_result = _0203BE34_lhs + _0203BE34_rhs;
            ctx.N = (int)_0203BE34_result < 0; ctx.Z = _0203BE34_result == 0; ctx.C = _0203BE34_result < _0203BE34_lhs; ctx.V = (int)((_0203BE34_lhs ^ _0203BE34_result) & (_0203BE34_rhs ^ _0203BE34_result)) < 0;
            // R5 becomes object+0x94 for the store; nothing after this point reads R5 before the
            // epilogue reloads it from the stack.
            ctx.R5 = _0203BE34_result;
            Memory.Write32(ctx.R5, ctx.R1); /* STR R1, [R5, #0x94] */
            // Goes straight to the epilogue, so on this path neither FUN_0202C06C nor FUN_0202C4A0
            // runs.
            Scheduler.Cycles += CPUTiming.JumpCycles(33799926, true); goto L_0203BEE6;
            L_0203BE44:
            /* PC = 33799748 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799744, 6, true);
            ctx.R1 = ctx.R5; /* MOV R1, R5 */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33799936);
            // Mode-3 path: FUN_0203BFF4 is called with R0 = the frame buffer at R13+24, R1 =
            // object+0x84 and R2 = this constant; the words it leaves at R13+24 and R13+28 are
            // used afterwards.
            ctx.R2 = 34582784;
            ctx.R0 = ctx.R13 + 24;
            uint _0203BE44_lhs = ctx.R1;
            uint _0203BE44_rhs = 0x84;
            uint _0203BE44_result = _0203BE44_lhs + _0203BE44_rhs;
            ctx.N = (int)_0203BE44_result < 0; ctx.Z = _0203BE44_result == 0; ctx.C = _0203BE44_result < _0203BE44_lhs; ctx.V = (int)((_0203BE44_lhs ^ _0203BE44_result) & (_0203BE44_rhs ^ _0203BE44_result)) < 0;ctx.R1 = _0203BE44_result; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33800180, true);
            ctx.R14 = 33799761;
            Recomp.PushActiveCall(33799760);
            Funcs.FUN_0203BFF4(ctx); /* BL 0x0203BFF4 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799760)) return;
            L_0203BE50:
            /* PC = 33799760 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799744, 8, true);
            // Copies R13+28 to R13+20 and R13+24 to R13+16; these copies are what gets stored
            // after the table call, since argument registers are not kept across calls.
            ctx.R0 = Loads.Word(ctx.R13 + 28); /* LDR R0, [R13, #28] */
            ctx.R1 = Loads.Word(ctx.R13 + 24); /* LDR R1, [R13, #24] */
            Memory.Write32(ctx.R13 + 20, ctx.R0); /* STR R0, [R13, #20] */
            uint _0203BE50_lhs = ctx.R5;
            uint _0203BE50_rhs = 0x0;
            uint _0203BE50_result = _0203BE50_lhs + _0203BE50_rhs;
            ctx.N = (int)_0203BE50_result < 0; ctx.Z = _0203BE50_result == 0; ctx.C = _0203BE50_result < _0203BE50_lhs; ctx.V = (int)((_0203BE50_lhs ^ _0203BE50_result) & (_0203BE50_rhs ^ _0203BE50_result)) < 0;
            ctx.R0 = _0203BE50_result; /* ADD Rd, Rs, Rn (T) */
            Memory.Write32(ctx.R13 + 16, ctx.R1); /* STR R1, [R13, #16] */
            ctx.R1 = Loads.Word(ctx.R0); /* LDR R1, [R0] */
            // Same table call as in the mode-2 path: the function at offset 40 of the table that
            // the object's first word points to, with the object in R0.
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            uint _0203BE50_call_target = ctx.R1;
            ctx.R14 = 33799777;
            Scheduler.Cycles += CPUTiming.JumpCycles(_0203BE50_call_target, (_0203BE50_call_target & 1) != 0); /* BLX R1 */
            ctx.R14 = 33799777;
            Recomp.LookupFunc(_0203BE50_call_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799776)) return;
            L_0203BE60:
            /* PC = 33799776 */ Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33799776, 16, true) + CPUTiming.FetchCycles(33799808, 7, true);
            ctx.R3 = ctx.R0; /* MOV R3, R0 */
            // Copies the three words at the returned address into R13+48, +52 and +56.
            uint _0203BE60_base = ctx.R3; /* LDMIA R3, {R0-R1} */
            ctx.R0 = Memory.Read32(_0203BE60_base);
            ctx.R1 = Memory.Read32(_0203BE60_base + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BE60_base, 2, false);
            ctx.R3 = _0203BE60_base + 8;
            ctx.R2 = ctx.R13 + 48;
            uint _0203BE60_base_1 = ctx.R2; /* STMIA R2, {R0-R1} */
            Memory.Write32(_0203BE60_base_1, ctx.R0);
            Memory.Write32(_0203BE60_base_1 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BE60_base_1, 2, true);
            ctx.R2 = _0203BE60_base_1 + 8;
            ctx.R0 = Loads.Word(ctx.R3); /* LDR R0, [R3] */
            // R1 = 0 is the value stored to 67109972 next and, because R1 is not changed again on
            // this path, also the second argument of FUN_0202C06C.
            ctx.R1 = 0x0; /* MOV R1, #0 */
            Memory.Write32(ctx.R2, ctx.R0); /* STR R0, [R2] */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33799940);
            ctx.R0 = 67109972;
            // Writes zero to the fixed address 67109972; the following stores use offsets from
            // this same address.
            Memory.Write32(ctx.R0, ctx.R1); /* STR R1, [R0] */
            ctx.R3 = ctx.R0; /* MOV R3, R0 */
            ctx.R2 = Loads.Word(ctx.R13 + 48); /* LDR R2, [R13, #48] */
            ctx.R3 = ctx.R3 + 28;
            // Three stores to address +28 (67110000): the copied words from R13+48, +52 and +56,
            // in that order.
            Memory.Write32(ctx.R3, ctx.R2); /* STR R2, [R3, #0x1C] */
            ctx.R2 = Loads.Word(ctx.R13 + 52); /* LDR R2, [R13, #52] */
            Memory.Write32(ctx.R3, ctx.R2); /* STR R2, [R3, #0x1C] */
            ctx.R2 = Loads.Word(ctx.R13 + 56); /* LDR R2, [R13, #56] */
            Memory.Write32(ctx.R3, ctx.R2); /* STR R2, [R3, #0x1C] */
            ctx.R3 = ctx.R0; /* MOV R3, R0 */
            ctx.R2 = Loads.Word(ctx.R13 + 16); /* LDR R2, [R13, #16] */
            ctx.R3 = ctx.R3 + 24;
            // Address +24 (67109996, the same address the mode-2 path writes to) receives, in
            // order, the word from R13+16, the word from R13+20 (stored at L_0203BED0) and finally
            // the shifted address.
            Memory.Write32(ctx.R3, ctx.R2); /* STR R2, [R3, #0x18] */
            ctx.R2 = Loads.Word(ctx.R13 + 20); /* LDR R2, [R13, #20] */
            // Joins the shared tail with R0 still the fixed address, R3 = address +24 and R2 = the
            // second word copied aside.
            Scheduler.Cycles += CPUTiming.JumpCycles(33799904, true); goto L_0203BED0;
            L_0203BE7E:
            /* PC = 33799822 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799808, 6, true);
            ctx.R1 = ctx.R5; /* MOV R1, R5 */
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33799944);
            // Default path, for any mode other than 2 or 3: same shape as mode 3, but with its own
            // constant for FUN_0203BFF4 and its output at R13+8.
            ctx.R2 = 34582912;
            ctx.R0 = ctx.R13 + 8;
            uint _0203BE7E_lhs = ctx.R1;
            uint _0203BE7E_rhs = 0x84;
            uint _0203BE7E_result = _0203BE7E_lhs + _0203BE7E_rhs;
            ctx.N = (int)_0203BE7E_result < 0; ctx.Z = _0203BE7E_result == 0; ctx.C = _0203BE7E_result < _0203BE7E_lhs; ctx.V = (int)((_0203BE7E_lhs ^ _0203BE7E_result) & (_0203BE7E_rhs ^ _0203BE7E_result)) < 0;ctx.R1 = _0203BE7E_result; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33800180, true);
            ctx.R14 = 33799835;
            Recomp.PushActiveCall(33799834);
            Funcs.FUN_0203BFF4(ctx); /* BL 0x0203BFF4 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799834)) return;
            L_0203BE8A:
            /* PC = 33799834 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799808, 3, true) + CPUTiming.FetchCycles(33799840, 5, true);
            // Copies R13+12 to R13+4 and R13+8 to R13+0, so both values outlive the table call
            // below.
            ctx.R0 = Loads.Word(ctx.R13 + 12); /* LDR R0, [R13, #12] */
            ctx.R1 = Loads.Word(ctx.R13 + 8); /* LDR R1, [R13, #8] */
            Memory.Write32(ctx.R13 + 4, ctx.R0); /* STR R0, [R13, #4] */
            uint _0203BE8A_lhs = ctx.R5;
            uint _0203BE8A_rhs = 0x0;
            uint _0203BE8A_result = _0203BE8A_lhs + _0203BE8A_rhs;
            ctx.N = (int)_0203BE8A_result < 0; ctx.Z = _0203BE8A_result == 0; ctx.C = _0203BE8A_result < _0203BE8A_lhs; ctx.V = (int)((_0203BE8A_lhs ^ _0203BE8A_result) & (_0203BE8A_rhs ^ _0203BE8A_result)) < 0;
            ctx.R0 = _0203BE8A_result; /* ADD Rd, Rs, Rn (T) */
            Memory.Write32(ctx.R13, ctx.R1); /* STR R1, [R13] */
            ctx.R1 = Loads.Word(ctx.R0); /* LDR R1, [R0] */
            ctx.R1 = Loads.Word(ctx.R1 + 40);
            uint _0203BE8A_call_target = ctx.R1;
            ctx.R14 = 33799851;
            Scheduler.Cycles += CPUTiming.JumpCycles(_0203BE8A_call_target, (_0203BE8A_call_target & 1) != 0); /* BLX R1 */
            ctx.R14 = 33799851;
            Recomp.LookupFunc(_0203BE8A_call_target)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799850)) return;
            L_0203BE9A:
            /* PC = 33799850 */ Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33799840, 11, true);
            // Copies the three returned words to R13+36, +40 and +44; R1 and R2 both end up as
            // R13+36, the address of that copy.
            ctx.R6 = ctx.R0; /* MOV R6, R0 */
            ctx.R3 = ctx.R13 + 36;
            uint _0203BE9A_base = ctx.R6; /* LDMIA R6, {R0-R1} */
            ctx.R0 = Memory.Read32(_0203BE9A_base);
            ctx.R1 = Memory.Read32(_0203BE9A_base + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BE9A_base, 2, false);
            ctx.R6 = _0203BE9A_base + 8;
            ctx.R2 = ctx.R3;
            uint _0203BE9A_base_1 = ctx.R3; /* STMIA R3, {R0-R1} */
            Memory.Write32(_0203BE9A_base_1, ctx.R0);
            Memory.Write32(_0203BE9A_base_1 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BE9A_base_1, 2, true);
            ctx.R3 = _0203BE9A_base_1 + 8;
            ctx.R0 = Loads.Word(ctx.R6); /* LDR R0, [R6] */
            uint _0203BE9A_lhs = ctx.R2;
            uint _0203BE9A_rhs = 0x0;
            uint _0203BE9A_result = _0203BE9A_lhs + _0203BE9A_rhs;
            ctx.N = (int)_0203BE9A_result < 0; ctx.Z = _0203BE9A_result == 0; ctx.C = _0203BE9A_result < _0203BE9A_lhs; ctx.V = (int)((_0203BE9A_lhs ^ _0203BE9A_result) & (_0203BE9A_rhs ^ _0203BE9A_result)) < 0;
            ctx.R1 = _0203BE9A_result; /* ADD Rd, Rs, Rn (T) */
            Memory.Write32(ctx.R3, ctx.R0); /* STR R0, [R3] */
            // R0 is the word at offset 0xC of the second argument, as in the mode-2 call to
            // FUN_02027C68.
            ctx.R0 = Loads.Word(ctx.R4 + 12); /* LDR R0, [R4, #0xC] */
            Scheduler.Cycles += CPUTiming.JumpCycles(33717032, true);
            ctx.R14 = 33799873;
            Recomp.PushActiveCall(33799872);
            // Unlike mode 3, this path hands the copy to FUN_02027B28 before storing it; the three
            // words are reloaded from the frame afterwards, so whatever the callee leaves there is
            // what gets written out.
            Funcs.FUN_02027B28(ctx); /* BL 0x02027B28 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799872)) return;
            L_0203BEB0:
            /* PC = 33799872 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799872, 16, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33799940);
            ctx.R0 = 67109972;
            ctx.R1 = 0x0;
            // Writes zero to 67109972 again; R1 = 0 then stays unchanged and becomes
            // FUN_0202C06C's second argument.
            Memory.Write32(ctx.R0, ctx.R1); /* STR R1, [R0] */
            ctx.R2 = ctx.R0; /* MOV R2, R0 */
            ctx.R6 = Loads.Word(ctx.R13 + 44); /* LDR R6, [R13, #44] */
            ctx.R4 = Loads.Word(ctx.R13 + 40); /* LDR R4, [R13, #40] */
            ctx.R3 = Loads.Word(ctx.R13 + 36); /* LDR R3, [R13, #36] */
            ctx.R2 = ctx.R2 + 28;
            // Sends the three copied words to address +28, first word first. They pass through R3,
            // R4 and R6, which overwrites R4; nothing later reads R4 before the epilogue reloads
            // it.
            Memory.Write32(ctx.R2, ctx.R3); /* STR R3, [R2, #0x1C] */
            Memory.Write32(ctx.R2, ctx.R4); /* STR R4, [R2, #0x1C] */
            Memory.Write32(ctx.R2, ctx.R6); /* STR R6, [R2, #0x1C] */
            ctx.R3 = ctx.R0; /* MOV R3, R0 */
            ctx.R2 = Loads.Word(ctx.R13); /* LDR R2, [R13] */
            ctx.R3 = ctx.R3 + 24;
            // Address +24 then gets the word from R13+0, the word from R13+4 and the shifted
            // address, the last two through L_0203BED0.
            Memory.Write32(ctx.R3, ctx.R2); /* STR R2, [R3, #0x18] */
            ctx.R2 = Loads.Word(ctx.R13 + 4); /* LDR R2, [R13, #4] */
            L_0203BED0:
            /* PC = 33799904 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799904, 5, true);
            // Shared tail of the mode-3 and default paths: R3 is 67109972 + 24 = 67109996. It
            // receives R2, then 67109972 >> 14 = 4096.
            Memory.Write32(ctx.R3, ctx.R2); /* STR R2, [R3] */
            uint _0203BED0_x = ctx.R0;
            uint _0203BED0_shift = 0xE;
            uint _0203BED0_result = _0203BED0_x >> (int)_0203BED0_shift;
            ctx.R0 = _0203BED0_result; /* LSR Rd, Rs, #imm (T) */
            Memory.Write32(ctx.R3, ctx.R0); /* STR R0, [R3] */
            ctx.R0 = ctx.R5; /* MOV R0, R5 */
            uint _0203BED0_lhs = ctx.R0;
            uint _0203BED0_rhs = 0x54;
            uint _0203BED0_result_1 = _0203BED0_lhs + _0203BED0_rhs;
            ctx.N = (int)_0203BED0_result_1 < 0; ctx.Z = _0203BED0_result_1 == 0; ctx.C = _0203BED0_result_1 < _0203BED0_lhs; ctx.V = (int)((_0203BED0_lhs ^ _0203BED0_result_1) & (_0203BED0_rhs ^ _0203BED0_result_1)) < 0;
            // R0 = object+0x54 as FUN_0202C06C's first argument, the same as on the mode-2 success
            // path.
            ctx.R0 = _0203BED0_result_1; /* ADD Rd, Rs, Rn (T) */
            L_0203BEDA:
            /* PC = 33799914 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799904, 2, true);
            // Every path that reaches the closing calls arrives with R0 = object+0x54 and R1 = 0.
            Scheduler.Cycles += CPUTiming.JumpCycles(33734764, true);
            ctx.R14 = 33799919;
            Recomp.PushActiveCall(33799918);
            Funcs.FUN_0202C06C(ctx); /* BL 0x0202C06C */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799918)) return;
            L_0203BEDE:
            /* PC = 33799918 */ Scheduler.Cycles += CPUTiming.FetchCycles(33799904, 4, true);
            // R5 moves to object+0x5C and is passed as R0 to FUN_0202C4A0; R5 is not read again
            // before the epilogue reloads it.
            ctx.R5 = ctx.R5 + 92;
            uint _0203BEDA_lhs = ctx.R5;
            uint _0203BEDA_rhs = 0x0;
            uint _0203BEDA_result = _0203BEDA_lhs + _0203BEDA_rhs;
            ctx.N = (int)_0203BEDA_result < 0; ctx.Z = _0203BEDA_result == 0; ctx.C = _0203BEDA_result < _0203BEDA_lhs; ctx.V = (int)((_0203BEDA_lhs ^ _0203BEDA_result) & (_0203BEDA_rhs ^ _0203BEDA_result)) < 0;
            ctx.R0 = _0203BEDA_result; /* ADD Rd, Rs, Rn (T) */
            Scheduler.Cycles += CPUTiming.JumpCycles(33735840, true);
            ctx.R14 = 33799927;
            Recomp.PushActiveCall(33799926);
            Funcs.FUN_0202C4A0(ctx); /* BL 0x0202C4A0 */
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33799926)) return;
            L_0203BEE6:
            /* PC = 33799926 */ Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33799904, 2, true);
            // Drops the 84-byte frame so R13 points at the five saved words again.
            ctx.R13 = ctx.R13 + 84;
            uint _0203BEE6_base = ctx.R13; /* POP {R3-R6, PC} */
            ctx.R3 = Memory.Read32(_0203BEE6_base);
            ctx.R4 = Memory.Read32(_0203BEE6_base + 4);
            ctx.R5 = Memory.Read32(_0203BEE6_base + 8);
            ctx.R6 = Memory.Read32(_0203BEE6_base + 12);
            // The saved return address is popped into a local instead of straight into the program
            // counter; its value decides where control goes next.
            uint _0203BEE6_lr = Memory.Read32(_0203BEE6_base + 16);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_0203BEE6_base, 5, false);
            // R13 ends 20 bytes higher, back at its value on entry.
            ctx.R13 = _0203BEE6_base + 20;
            Scheduler.Cycles += CPUTiming.JumpCycles(_0203BEE6_lr, (_0203BEE6_lr & 1) != 0); // return
            // A popped address equal to entryPC is a normal return to the caller; any other value
            // is handled as a jump to that address instead of a return.
            if ((_0203BEE6_lr & ~1u) != entryPC) {
                uint _0203BEE6_lr_ = _0203BEE6_lr & ~1u;
                // An address that is a label in this routine continues inside it, with the stack
                // already popped.
                switch (_0203BEE6_lr_) { // known code: local jump
                    case 33799448: goto L_0203BD18;
                    case 33799450: goto L_0203BD1A;
                    case 33799456: goto L_0203BD20;
                    case 33799528: goto L_0203BD68;
                    case 33799554: goto L_0203BD82;
                    case 33799558: goto L_0203BD86;
                    case 33799578: goto L_0203BD9A;
                    case 33799606: goto L_0203BDB6;
                    case 33799626: goto L_0203BDCA;
                    case 33799654: goto L_0203BDE6;
                    case 33799674: goto L_0203BDFA;
                    case 33799702: goto L_0203BE16;
                    case 33799704: goto L_0203BE18;
                    case 33799732: goto L_0203BE34;
                    case 33799748: goto L_0203BE44;
                    case 33799776: goto L_0203BE60;
                    case 33799822: goto L_0203BE7E;
                    case 33799850: goto L_0203BE9A;
                    case 33799904: goto L_0203BED0;
                    case 33799914: goto L_0203BEDA;
                    case 33799926: goto L_0203BEE6;
                }
                // Unsigned range test: addresses from 33799426 through 33799947 lie inside this
                // routine but are not labels, so they cannot be continued and raise
                // Recomp.JumpError. Example: 33799430 gives 4 < 522 and throws; 33799424 wraps to
                // 4294967294, fails the test and is treated as an outside jump.
                if (_0203BEE6_lr_ - 33799426 < 522) {
                    throw Recomp.JumpError("FUN_0203BD00", 33799928, _0203BEE6_lr);
                }
                uint _lr2 = ctx.R14;
                // Outside addresses go to Recomp.IndirectJump, and Recomp.TailJump then receives
                // the R14 value captured before that jump together with entryPC.
                Recomp.IndirectJump(ctx, _0203BEE6_lr);
                Recomp.TailJump(ctx, _lr2, entryPC);
            }
            // keep N/Z/C/V so tail-calling callers can read them.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((_0203BEE6_lr & 1) << 5), 255);
        }
    }
}
