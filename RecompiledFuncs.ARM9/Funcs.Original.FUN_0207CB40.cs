/*
 * Runs an ARM9 routine against emulated state: registers and flags live in the RecompContext,
 * guest memory goes through Memory and Loads, and each block adds its cost to Scheduler.Cycles. It
 * gets a buffer from FUN_0206BF14 and fills a 13-entry table of 12-byte records at 0x021A4930. The
 * table gets the indexes for which FUN_020C9EE4 answers nonzero, each paired with a second
 * FUN_020C9EE4 value capped at 100. It then fills six 48-byte records in that buffer from the
 * table slice chosen by the first argument, and ends by calling FUN_0206A638. Calls are wrapped in
 * PushActiveCall and PopActiveCall, so an unwind can stop the routine and a later entry can resume
 * it at the interrupted call's label.
 */
using System.Runtime.CompilerServices;
using LibRecomp;
using NTRModern;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using RecompiledFuncs.ARM9;
using Loads = LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Takes two arguments. R0 selects which group of six table entries is copied. A nonzero R1
        /// makes the routine flag all six records with 1 and call FUN_020249A8. On return, R0 holds
        /// whatever FUN_0206A638 left there, because R0 is never restored.
        /// </summary>
        public static void FUN_0207CB40(RecompContext ctx) {
            Recomp.NoteEntry(0x0207CB40);
            // This is the expected return target with the Thumb bit cleared. At the end it is
            // compared with the popped link word to choose between a plain return and a jump.
            var @ret = ctx.R14 & ~(uint)1;
            // A pending resume jumps straight to the label after the interrupted call and skips
            // the prologue. The frame at R13 must therefore still hold what the interrupted run
            // wrote.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0207CB54)) goto L_0207CB54;
                if (Recomp.TakePendingResume(0x0207CB60)) goto L_0207CB60;
                if (Recomp.TakePendingResume(0x0207CB74)) goto L_0207CB74;
                if (Recomp.TakePendingResume(0x0207CB8C)) goto L_0207CB8C;
                if (Recomp.TakePendingResume(0x0207CB92)) goto L_0207CB92;
                if (Recomp.TakePendingResume(0x0207CB96)) goto L_0207CB96;
                if (Recomp.TakePendingResume(0x0207CBA6)) goto L_0207CBA6;
                if (Recomp.TakePendingResume(0x0207CBBA)) goto L_0207CBBA;
                if (Recomp.TakePendingResume(0x0207CBD0)) goto L_0207CBD0;
                if (Recomp.TakePendingResume(0x0207CBD8)) goto L_0207CBD8;
                if (Recomp.TakePendingResume(0x0207CBFA)) goto L_0207CBFA;
                if (Recomp.TakePendingResume(0x0207CC0A)) goto L_0207CC0A;
                if (Recomp.TakePendingResume(0x0207CC18)) goto L_0207CC18;
                if (Recomp.TakePendingResume(0x0207CC2C)) goto L_0207CC2C;
            }
            // Events are serviced only at block starts, here and at each loop head, once Cycles
            // reaches NextEvent.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB40, 10, true);
            Recomp.NoteBlock(ctx, 0x0207CB40);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CB40);
            // Pushes R1 through R7 and R14 as eight words below R13, with the lowest register at
            // the lowest address. The slot at [R13+4], the saved R2, is later reused for the
            // buffer pointer.
            uint _0 = ctx.R13;
            uint _1 = _0 - 32;
            Memory.Write32(_1, ctx.R1);
            Memory.Write32(_1 + 4, ctx.R2);
            Memory.Write32(_1 + 8, ctx.R3);
            Memory.Write32(_1 + 12, ctx.R4);
            Memory.Write32(_1 + 16, ctx.R5);
            Memory.Write32(_1 + 20, ctx.R6);
            Memory.Write32(_1 + 24, ctx.R7);
            Memory.Write32(_1 + 28, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_1, 8, true);
            ctx.R13 = _0 - 32;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CC30);
            // R4 holds the address 0x0219E200 across the FUN_0206BF14 call so the pointer stored
            // there can be reloaded afterwards.
            ctx.R4 = 0x0219E200;
            // R6 keeps the first argument until the second loop turns it into the table offset
            // held in R7.
            ctx.R6 = ctx.R0;
            ctx.R0 = Loads.Word(ctx.R4);
            // Stores the second argument in [R13], the pushed R1 slot. It is tested after the
            // first loop and popped back into R1 on return.
            Memory.Write32(ctx.R13, ctx.R1);
            uint _3 = ctx.R0;
            uint _4 = 96u;
            // These flag updates, like those after the other adds and flag-setting moves, mirror
            // the ARM condition flags. No branch in this method reads them before they are set
            // again.
            uint _2 = _3 + _4;
            ctx.C = _2 < _3;
            ctx.V = (int)((_3 ^ _2) & (_4 ^ _2)) < 0;
            ctx.R0 = _2;
            ctx.R1 = 1u;
            // The call receives R0 = [0x0219E200] + 96, R1 = 1 and R2 = 203.
            ctx.N = (int)(ctx.R2 = 203u) < 0;
            ctx.Z = ctx.R2 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0206BF14, true);
            // The link value is the resume address with bit 0 set, which marks a Thumb return.
            ctx.R14 = 0x0207CB55;
            Recomp.PushActiveCall(0x0207CB54);
            Funcs.FUN_0206BF14(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the method returns at once,
            // leaving R13 and the pushed registers as they are.
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0207CB54)) return; }
            L_0207CB54: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB40, 6, true);
            // The buffer pointer returned by FUN_0206BF14 overwrites the saved R2 slot. The
            // epilogue pops it into R2, so R2 does not come back as the caller's value.
            Memory.Write32(ctx.R13 + 4, ctx.R0);
            // Reloading through R4 relies on FUN_0206BF14 leaving R4 unchanged. The value 10 is
            // written at offset 116 of the object the pointer refers to.
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 10u;
            Memory.Write32(ctx.R0 + 116u, ctx.R1);
            // R5 walks the indexes 0 through 12. R4 counts accepted indexes and is also the next
            // free table entry.
            ctx.R4 = 0u;
            ctx.R5 = 0u;
            L_0207CB60: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB60, 10, true);
            Recomp.NoteBlock(ctx, 0x0207CB60);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CB60);
            // Clears the first word of entry R5 at 0x021A4930 + 12*R5. The write position R4 never
            // passes R5, so every entry from the final count up to 12 ends with a zero first word.
            ctx.R0 = 12u;
            ctx.R2 = ctx.R5;
            uint _5 = ctx.R0;
            uint _6 = ctx.R2;
            uint _7 = _5 * _6;
            ctx.R2 = _7;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CC34);
            ctx.R0 = 0x021A4930;
            ctx.R1 = 0u;
            Memory.Write32(ctx.R0 + ctx.R2, ctx.R1);
            // Queries FUN_020C9EE4 with R0 = 13 and R1 = the index. A zero answer skips the index
            // without counting it.
            ctx.R0 = 13u;
            uint _8 = ctx.R5;
            uint _9 = 0u;
            uint _a = _8 + _9;
            ctx.N = (int)(ctx.R1 = _a) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = _a < _8;
            ctx.V = (int)((_8 ^ _a) & (_9 ^ _a)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207CB75;
            Recomp.PushActiveCall(0x0207CB74);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0207CB74)) return; }
            L_0207CB74: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB60, 2, true);
            uint _b = ctx.R0;
            ctx.Z = _b == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CB96, true); goto L_0207CB96; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB60, 4, true) + CPUTiming.FetchCycles(0x0207CB80, 6, true);
            ctx.R0 = 12u;
            ctx.R1 = ctx.R4;
            uint _c = ctx.R0;
            uint _d = ctx.R1;
            uint _e = _c * _d;
            ctx.R1 = _e;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CC34);
            // R7 points to the next compact entry, whose first word receives the index R5.
            ctx.R0 = 0x021A4930;
            ctx.R7 = ctx.R0 + ctx.R1;
            Memory.Write32(ctx.R0 + ctx.R1, ctx.R5);
            // A second FUN_020C9EE4 query, with R0 = 12 and the same index, produces the value
            // stored at offset 4 of the entry.
            ctx.R0 = 12u;
            uint _f = ctx.R5;
            uint _10 = 0u;
            uint _11 = _f + _10;
            ctx.N = (int)(ctx.R1 = _11) < 0;
            ctx.Z = ctx.R1 == 0u;
            ctx.C = _11 < _f;
            ctx.V = (int)((_f ^ _11) & (_10 ^ _11)) < 0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
            ctx.R14 = 0x0207CB8D;
            Recomp.PushActiveCall(0x0207CB8C);
            Funcs.FUN_020C9EE4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0207CB8C)) return; }
            L_0207CB8C: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB80, 2, true);
            uint _12 = ctx.R0;
            uint _13 = 100u;
            uint _14 = _12 - _13;
            ctx.N = (int)_14 < 0;
            ctx.Z = _14 == 0u;
            ctx.V = (int)((_12 ^ _13) & (_12 ^ _14)) < 0;
            // This is a signed compare against 100: results up to 100 branch past the clamp and
            // larger ones become 100. For 150 the difference is 50, Z is clear and N equals V, so
            // R0 is set to 100. For 73 the difference is negative, so 73 is kept.
            if (ctx.Z || ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CB92, true); goto L_0207CB92; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB80, 1, true);
            ctx.R0 = 100u;
            L_0207CB92: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB80, 2, true);
            Memory.Write32(ctx.R7 + 4, ctx.R0);
            // Only accepted indexes advance the compact position.
            ctx.R4 = ctx.R4 + 1u;
            L_0207CB96: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB80, 3, true);
            ctx.R5 = ctx.R5 + 1u;
            uint _15 = ctx.R5;
            uint _16 = 13u;
            uint _17 = _15 - _16;
            ctx.N = (int)_17 < 0;
            ctx.V = (int)((_15 ^ _16) & (_15 ^ _17)) < 0;
            // The signed less-than test repeats while R5 < 13, so exactly 13 indexes are examined.
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CB60, true); goto L_0207CB60; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CB80, 2, true) + CPUTiming.FetchCycles(0x0207CBA0, 3, true);
            // Calls FUN_020185E8 with R0 = count − 1 and R1 = 6, and stores the result at
            // 0x021A47F0 + 104. When no index was accepted, R0 is 0xFFFFFFFF. R4 becomes 6, the
            // record count used below.
            uint _18 = ctx.R4;
            uint _19 = 1u;
            uint _1a = _18 - _19;
            ctx.C = _18 >= _19;
            ctx.V = (int)((_18 ^ _19) & (_18 ^ _1a)) < 0;
            ctx.R0 = _1a;
            ctx.R1 = 6u;
            ctx.N = (int)(ctx.R4 = 6u) < 0;
            ctx.Z = ctx.R4 == 0u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
            ctx.R14 = 0x0207CBA7;
            Recomp.PushActiveCall(0x0207CBA6);
            Funcs.FUN_020185E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0207CBA6)) return; }
            L_0207CBA6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBA0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CC38);
            ctx.R1 = 0x021A47F0;
            Memory.Write32(ctx.R1 + 104, ctx.R0);
            // A zero second argument skips both the marking loop and FUN_020249A8.
            ctx.R0 = Loads.Word(ctx.R13);
            uint _1b = ctx.R0;
            ctx.Z = _1b == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CBD0, true); goto L_0207CBD0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBA0, 5, true);
            // R2 starts at 6 times the first argument and advances with R1. FUN_020249A8 therefore
            // receives R0 = 1, R1 = 6, R2 = 6*arg + 6, and R3 = buffer + 240, the last record's
            // address.
            ctx.R2 = ctx.R6;
            uint _1c = ctx.R4;
            uint _1d = ctx.R2;
            uint _1e = _1c * _1d;
            ctx.R2 = _1e;
            ctx.R1 = 0u;
            ctx.R0 = 1u;
            ctx.R4 = 48u;
             L_0207CBBA: ;
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBA0, 3, true) + CPUTiming.FetchCycles(0x0207CBC0, 6, true);
             Recomp.NoteBlock(ctx, 0x0207CBBA);
             if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CBBA);
             // Writes 1 at offset 16 of record R1, at buffer + 48*R1, for R1 = 0 through 5.
             ctx.R5 = ctx.R1;
             ctx.R3 = Loads.Word(ctx.R13 + 4);
             uint _1f = ctx.R4;
             uint _20 = ctx.R5;
             uint _21 = _1f * _20;
             ctx.R5 = _21;
             ctx.R3 = ctx.R3 + ctx.R5;
             ctx.R1 = ctx.R1 + 1u;
             ctx.R2 = ctx.R2 + 1u;
             Memory.Write32(ctx.R3 + 16, ctx.R0);
             uint _22 = ctx.R1;
             uint _23 = 6u;
             uint _24 = _22 - _23;
             ctx.N = (int)_24 < 0;
             ctx.Z = _24 == 0u;
             ctx.C = _22 >= _23;
             ctx.V = (int)((_22 ^ _23) & (_22 ^ _24)) < 0;
             if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CBBA, true); goto L_0207CBBA; }
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBC0, 2, true);
             Scheduler.Cycles += CPUTiming.JumpCycles(0x020249A8, true);
             ctx.R14 = 0x0207CBD1;
             Recomp.PushActiveCall(0x0207CBD0);
             Funcs.FUN_020249A8(ctx);
             Recomp.PopActiveCall();
             if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0207CBD0)) return; }
             L_0207CBD0: ;
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBC0, 4, true);
             // R7 = 6 times the first argument selects the entries copied into the six records:
             // record i reads entry 6*arg + i. For example, with arg 1, records 0 to 5 read
             // entries 6 to 11.
             ctx.R0 = 6u;
             ctx.R7 = ctx.R6;
             uint _25 = ctx.R0;
             uint _26 = ctx.R7;
             uint _27 = _25 * _26;
             ctx.R7 = _27;
             ctx.R4 = 0u;
             L_0207CBD8: ;
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBC0, 4, true) + CPUTiming.FetchCycles(0x0207CBE0, 4, true);
             Recomp.NoteBlock(ctx, 0x0207CBD8);
             if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0207CBD8);
             ctx.R0 = 12u;
             ctx.R1 = ctx.R7;
             uint _28 = ctx.R0;
             uint _29 = ctx.R1;
             uint _2a = _28 * _29;
             ctx.R1 = _2a;
             Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CC34);
             ctx.R0 = 0x021A4930;
             // R6 now points at the current entry, and the first argument survives only inside R7.
             // An entry whose first word is zero is treated as empty.
             ctx.R6 = ctx.R0 + ctx.R1;
             ctx.R0 = Loads.Word((ctx.R0 + ctx.R1));
             uint _2b = ctx.R0;
             ctx.Z = _2b == 0u;
             if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CC0A, true); goto L_0207CC0A; }
             // For a filled entry, R5 is the record address and FUN_020185E8 is called with the
             // capped value and R1 = 34.
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBE0, 9, true);
             ctx.R0 = 48u;
             ctx.R1 = ctx.R4;
             uint _2c = ctx.R0;
             uint _2d = ctx.R1;
             uint _2e = _2c * _2d;
             ctx.R1 = _2e;
             ctx.R0 = Loads.Word((ctx.R13 + 4));
             uint _2f = ctx.R0;
             uint _30 = ctx.R1;
             uint _31 = _2f + _30;
             ctx.C = _31 < _2f;
             ctx.V = (int)((_2f ^ _31) & (_30 ^ _31)) < 0;
             ctx.R5 = _31;
             ctx.R0 = Loads.Word((ctx.R6 + 4));
             ctx.N = (int)(ctx.R1 = 34u) < 0;
             ctx.Z = ctx.R1 == 0u;
             Scheduler.Cycles += CPUTiming.JumpCycles(0x020185E8, false);
             ctx.R14 = 0x0207CBFB;
             Recomp.PushActiveCall(0x0207CBFA);
             Funcs.FUN_020185E8(ctx);
             Recomp.PopActiveCall();
             if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0207CBFA)) return; }
             L_0207CBFA: ;
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CBE0, 3, true) + CPUTiming.FetchCycles(0x0207CC00, 5, true);
             // The record receives the call result at +32, the capped value at +36, the index at
             // +40, and 0 at +16.
             Memory.Write32(ctx.R5 + 32, ctx.R0);
             ctx.R0 = Loads.Word((ctx.R6 + 4));
             Memory.Write32(ctx.R5 + 36, ctx.R0);
             ctx.R0 = Loads.Word(ctx.R6);
             Memory.Write32(ctx.R5 + 40, ctx.R0);
             ctx.R0 = 0u;
             Memory.Write32(ctx.R5 + 16, ctx.R0);
             Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CC18, true);
             goto L_0207CC18;
             L_0207CC0A: ;
             // For an empty entry only the word at +16 is set to 1. Offsets 32 through 40 keep
             // whatever they held before.
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC00, 7, true);
             ctx.R0 = 48u;
             ctx.R1 = ctx.R4;
             uint _32 = ctx.R0;
             uint _33 = ctx.R1;
             uint _34 = _32 * _33;
             ctx.R1 = _34;
             ctx.R0 = Loads.Word((ctx.R13 + 4));
             ctx.R1 = ctx.R0 + ctx.R1;
             ctx.R0 = 1u;
             Memory.Write32(ctx.R1 + 16, ctx.R0);
             L_0207CC18: ;
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC00, 4, true);
             // The record number and the entry number advance together for six passes.
             ctx.R4 = ctx.R4 + 1u;
             ctx.R7 = ctx.R7 + 1u;
             uint _35 = ctx.R4;
             uint _36 = 6u;
             uint _37 = _35 - _36;
             ctx.N = (int)_37 < 0;
             ctx.V = (int)((_35 ^ _36) & (_35 ^ _37)) < 0;
             if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0207CBD8, true); goto L_0207CBD8; }
             Scheduler.Cycles += CPUTiming.FetchCycles(0x0207CC20, 6, true);
             Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0207CC30);
             // Calls FUN_0206A638 with the same pointer-plus-96 argument as the first call, and R1
             // = 1.
             ctx.R0 = 0x0219E200;
             ctx.R1 = 1u;
             ctx.R0 = Loads.Word(ctx.R0);
             uint _38 = ctx.R0;
             uint _39 = 96u;
             uint _3a = _38 + _39;
             ctx.N = (int)_3a < 0;
             ctx.Z = _3a == 0u;
             ctx.C = _3a < _38;
             ctx.V = (int)((_38 ^ _3a) & (_39 ^ _3a)) < 0;
             ctx.R0 = _3a;
             Scheduler.Cycles += CPUTiming.JumpCycles(0x0206A638, true);
             ctx.R14 = 0x0207CC2D;
             Recomp.PushActiveCall(0x0207CC2C);
             Funcs.FUN_0206A638(ctx);
             Recomp.PopActiveCall();
             if (Recomp.IsUnwinding) { if (!Recomp.TryResumeAt(0x0207CC2C)) return; }
             L_0207CC2C: ;
             Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0207CC20, 1, true);
             // Pops R1 through R7 and the saved link word. R1 comes back as the second argument,
             // and R2 as the buffer pointer.
             uint _3b = ctx.R13;
             uint _3c = _3b;
             ctx.R1 = Memory.Read32(_3c);
             ctx.R2 = Memory.Read32(_3c + 4);
             ctx.R3 = Memory.Read32(_3c + 8);
             ctx.R4 = Memory.Read32(_3c + 12);
             ctx.R5 = Memory.Read32(_3c + 16);
             ctx.R6 = Memory.Read32(_3c + 20);
             ctx.R7 = Memory.Read32(_3c + 24);
             uint _3d = Memory.Read32(_3c + 28);
             Scheduler.Cycles -= CPUTiming.SequentialSaving(_3c, 8, false);
             ctx.R13 = _3b + 32;
             Scheduler.Cycles += CPUTiming.JumpCycles(_3d, (_3d & 1) != 0);
             // A popped address other than the expected return target jumps back into this routine
             // when it matches one of its labels.
             if ((_3d & ~(uint)1) != @ret) {
                uint _3e;
                 uint _3f = _3d & ~(uint)1;
                 if (_3f <= 0x0207CBBA) {
                     if (_3f <= 0x0207CB92) {
                         switch (_3f) {
                             case 0x0207CB60: goto L_0207CB60;
                             case 0x0207CB92: goto L_0207CB92;
                         }
                     } else {
                         switch (_3f) {
                             case 0x0207CB96: goto L_0207CB96;
                             case 0x0207CBBA: goto L_0207CBBA;
                         }
                     }
                 } else if (_3f <= 0x0207CBD8) {
                     switch (_3f) {
                         case 0x0207CBD0: goto L_0207CBD0;
                         case 0x0207CBD8: goto L_0207CBD8;
                     }
                 } else {
                     switch (_3f) {
                         case 0x0207CC0A: goto L_0207CC0A;
                         case 0x0207CC18: goto L_0207CC18;
                     }
                 }
                 // The unsigned difference covers 0x0207CB42 up to 0x0207CC3B, which are addresses
                 // inside this routine without a label. Lower addresses wrap to large values and
                 // take the indirect path instead.
                 if (_3f - 0x0207CB42 < 0xfa) throw Recomp.JumpError("FUN_0207CB40", 0x0207CC2C, _3d);
                 _3e = ctx.R14;
                // Control continues at the popped address, then TailJump heads for the return
                // target saved before the jump.
                Recomp.IndirectJump(ctx, _3d);
                Recomp.TailJump(ctx, _3e, @ret);
             }
             // The Thumb state flag (0x20) is taken from bit 0 of the popped return address. Only the low byte of CPSR
             // is written.
             ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((((int)_3d & 1) != 0) ? 0x20u : 0x0u), 0xFF);
        }
    }
}
