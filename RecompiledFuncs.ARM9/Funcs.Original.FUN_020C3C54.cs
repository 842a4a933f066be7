/*
 * Runs a translated Thumb routine that takes an object pointer in R0. It picks a path from a word
 * at offset 0x10C, a 5-bit field and two flag bits of the object. One kind of path streams
 * computed values through two helper calls, bracketed by writes to 0x4000500 and 0x4000504.
 * Another writes fourteen words to 0x4000400, and a third hands parts of the object to one of two
 * other functions. R1–R7 and R14 are pushed in a 32-byte frame on entry and restored by PopFrame
 * before each return, which goes through __dispatch. Calls report unwinding through their bool
 * result, and a later re-entry resumes at the recorded address through the pending-resume table.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {

    public static partial class Funcs {
        
        public static partial class Original {
            
            /// <summary>
            /// Works on guest registers held in ctx. The incoming R0 is copied to R5 so the object
            /// pointer survives every call below, and each instruction group charges its cycle cost
            /// to Scheduler.Cycles before its effects.
            /// </summary>
            public static void FUN_020C3C54(RecompContext ctx) {
                Recomp.NoteEntry(0x20c3c54);
                // Bit 0 of R14 marks a Thumb return, so clearing it lets __dispatch compare plain
                // addresses. Example: R14 = 0x02001235 gives a key of 0x02001234.
                uint __retkey = ctx.R14 & ~1u;
                // target and site are filled just before each goto __dispatch: target with the
                // popped return address, site with the address of the returning instruction for
                // error reports.
                uint target = 0u;
                uint site = 0u;
                // When a resume is pending, the first matching recorded address jumps straight to
                // its label, past the prologue, so the frame pushed on the earlier entry has to
                // still be at R13 for PopFrame to read.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x20c3c66)) goto __resume_020c3c66;
                    if (Recomp.TakePendingResume(0x20c3c6a)) goto __resume_020c3c6a;
                    if (Recomp.TakePendingResume(0x20c3c9c)) goto __resume_020c3c9c;
                    if (Recomp.TakePendingResume(0x20c3cac)) goto __resume_020c3cac;
                    if (Recomp.TakePendingResume(0x20c3cb8)) goto __resume_020c3cb8;
                    if (Recomp.TakePendingResume(0x20c3cc8)) goto __resume_020c3cc8;
                    if (Recomp.TakePendingResume(0x20c3cd4)) goto __resume_020c3cd4;
                    if (Recomp.TakePendingResume(0x20c3ce4)) goto __resume_020c3ce4;
                    if (Recomp.TakePendingResume(0x20c3cf0)) goto __resume_020c3cf0;
                    if (Recomp.TakePendingResume(0x20c3d02)) goto __resume_020c3d02;
                    if (Recomp.TakePendingResume(0x20c3d0a)) goto __resume_020c3d0a;
                    if (Recomp.TakePendingResume(0x20c3d18)) goto __resume_020c3d18;
                    if (Recomp.TakePendingResume(0x20c3d30)) goto __resume_020c3d30;
                    if (Recomp.TakePendingResume(0x20c3d54)) goto __resume_020c3d54;
                    if (Recomp.TakePendingResume(0x20c3d7e)) goto __resume_020c3d7e;
                    if (Recomp.TakePendingResume(0x20c3d9e)) goto __resume_020c3d9e;
                    if (Recomp.TakePendingResume(0x20c3dbc)) goto __resume_020c3dbc;
                    if (Recomp.TakePendingResume(0x20c3dcc)) goto __resume_020c3dcc;
                    if (Recomp.TakePendingResume(0x20c3dd4)) goto __resume_020c3dd4;
                    if (Recomp.TakePendingResume(0x20c3de4)) goto __resume_020c3de4;
                    if (Recomp.TakePendingResume(0x20c3dec)) goto __resume_020c3dec;
                    if (Recomp.TakePendingResume(0x20c3dfc)) goto __resume_020c3dfc;
                    if (Recomp.TakePendingResume(0x20c3e04)) goto __resume_020c3e04;
                    if (Recomp.TakePendingResume(0x20c3e16)) goto __resume_020c3e16;
                    if (Recomp.TakePendingResume(0x20c3e1e)) goto __resume_020c3e1e;
                    if (Recomp.TakePendingResume(0x20c3e34)) goto __resume_020c3e34;
                    if (Recomp.TakePendingResume(0x20c3e44)) goto __resume_020c3e44;
                    if (Recomp.TakePendingResume(0x20c3e54)) goto __resume_020c3e54;
                    if (Recomp.TakePendingResume(0x20c3e64)) goto __resume_020c3e64;
                    if (Recomp.TakePendingResume(0x20c3e74)) goto __resume_020c3e74;
                    if (Recomp.TakePendingResume(0x20c3e84)) goto __resume_020c3e84;
                    if (Recomp.TakePendingResume(0x20c3e94)) goto __resume_020c3e94;
                    if (Recomp.TakePendingResume(0x20c3ea6)) goto __resume_020c3ea6;
                    if (Recomp.TakePendingResume(0x20c3eac)) goto __resume_020c3eac;
                    if (Recomp.TakePendingResume(0x20c3eb0)) goto __resume_020c3eb0;
                    if (Recomp.TakePendingResume(0x20c3f6e)) goto __resume_020c3f6e;
                    if (Recomp.TakePendingResume(0x20c3f80)) goto __resume_020c3f80;
                    if (Recomp.TakePendingResume(0x20c3f82)) goto __resume_020c3f82;
                    if (Recomp.TakePendingResume(0x20c3f8a)) goto __resume_020c3f8a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3c40, 6, true) + CPUTiming.FetchCycles(0x20c3c60, 2, true);
                Recomp.NoteBlock(ctx, 0x20c3c54);
                // Events due by now are handled before any guest state changes.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x20c3c54);
                // The frame holds R1 at offset 0 up to R14 at offset 28, the same order PopFrame
                // reads back. R13 is lowered only after all eight stores, and R0 is not saved.
                uint frame = ctx.R13 - 32u;
                Memory.Write32(frame, ctx.R1);
                Memory.Write32(frame + 4u, ctx.R2);
                Memory.Write32(frame + 8u, ctx.R3);
                Memory.Write32(frame + 12u, ctx.R4);
                Memory.Write32(frame + 16u, ctx.R5);
                Memory.Write32(frame + 20u, ctx.R6);
                Memory.Write32(frame + 24u, ctx.R7);
                Memory.Write32(frame + 28u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 8, true);
                ctx.R13 = frame;
                // 67 << 2 = 268, so the word read here is at offset 0x10C of the object.
                ctx.R2 = 67u;
                ctx.R5 = ctx.R0;
                ctx.R2 = ctx.R2 << 2;
                ctx.R2 = Loads.Word(ctx.R5 + ctx.R2);
                // Compare sets Z from the 0x10C word. The load on the next line does not touch
                // flags, so the branch still tests that word. R2 meanwhile already holds the
                // object's first word, which both paths use to find the function pointer at its
                // offset 0x38.
                Compare(ctx, ctx.R2, 0u);
                ctx.R2 = Loads.Word(ctx.R0);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3c60, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3eac, true);
                    goto __resume_020c3eac;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3c66, true);

            __resume_020c3c66:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3c60, 2, true);
                // R0 still holds the incoming object pointer when the function pointer read from
                // offset 0x38 is invoked. A false result means an unwind is passing through, and
                // this method must return at once.
                ctx.R2 = Loads.Word(ctx.R2 + 0x38u);
                if (!CallIndirect(ctx, ctx.R2, 0x20c3c6a)) return;

            __resume_020c3c6a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3c60, 6, true);
                // Follows the pointer at offset 0x78 and isolates bits 10–14 of the word there:
                // shifting left 17 then right 27 leaves (v >> 10) & 0x1F. Example: v = 0x0C00
                // gives 3, which takes the path below; any other value goes to 0x20c3d0a.
                ctx.R0 = Loads.Word(ctx.R5 + 0x78u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 << 17;
                ctx.R0 = ctx.R0 >> 27;
                ctx.Z = ctx.R0 - 3u == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3d0a, true);
                    goto __resume_020c3d0a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3c60, 5, true) + CPUTiming.FetchCycles(0x20c3c80, 14, true);
                // R7 = word at 0xE4, R6 = word at 0xF4, and R4 = (R6 − R7) × word at 0x7C,
                // wrapping modulo 2^32. Example: 0x1000, 0x3000 and 2 give R4 = 0x4000, so the
                // second arguments passed below are 0x5000 (R7 + R4) and 0x7000 (R6 + R4).
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xe4u;
                ctx.R7 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xf4u;
                ctx.R6 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R5 + 0x7cu);
                ctx.R0 = ctx.R6 - ctx.R7;
                ctx.R4 = ctx.R1;
                ctx.R4 = ctx.R0 * ctx.R4;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f8c);
                // A word 1 is written to 0x4000500 before the eight helper calls, and a word 0 to
                // 0x4000504 after them, on each of the three paths that make these calls.
                ctx.R0 = 0x4000500u;
                ctx.R1 = 1u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xe0u;
                ctx.R0 = Loads.Word(ctx.R0);
                // The four FUN_020C3FA4 calls on this path take (0xE0 word, R7 + R4), (0xE0 word,
                // R6 + R4), (0xF0 word, R6 + R4) and (0xF0 word, R7 + R4), each followed by
                // FUN_020C3FC4. The code relies on R4–R7 surviving these calls, as the ARM calling
                // convention keeps them callee-saved, while R0–R3 are reloaded before every call.
                ctx.R1 = Adds(ctx, ctx.R7, ctx.R4);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3c9c, Funcs.FUN_020C3FA4)) return;

            __resume_020c3c9c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3c80, 2, true) + CPUTiming.FetchCycles(0x20c3ca0, 6, true);
                // FUN_020C3FC4 receives three sign-extended halfwords from consecutive offsets.
                // Across its four calls the offsets are 232–236, 248–252, 254–258 and 260–264, on
                // every path that makes them.
                ctx.R0 = 232u;
                ctx.R1 = 234u;
                ctx.R2 = SetNZ(ctx, 236u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3cac, Funcs.FUN_020C3FC4)) return;

            __resume_020c3cac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3ca0, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xe0u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Adds(ctx, ctx.R6, ctx.R4);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3cb8, Funcs.FUN_020C3FA4)) return;

            __resume_020c3cb8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3ca0, 4, true) + CPUTiming.FetchCycles(0x20c3cc0, 4, true);
                ctx.R0 = 248u;
                ctx.R1 = 250u;
                ctx.R2 = SetNZ(ctx, 252u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3cc8, Funcs.FUN_020C3FC4)) return;

            __resume_020c3cc8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3cc0, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xf0u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Adds(ctx, ctx.R6, ctx.R4);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3cd4, Funcs.FUN_020C3FA4)) return;

            __resume_020c3cd4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3cc0, 6, true) + CPUTiming.FetchCycles(0x20c3ce0, 2, true);
                // R6 is reused as the offset 254 because the last FUN_020C3FA4 call on this path
                // takes R7 + R4 and no longer needs it. Offsets 254, 256 and 258 are read here,
                // and 260, 262 and 264 in the next group.
                ctx.R6 = 254u;
                ctx.R1 = ctx.R6 + 2u;
                ctx.R2 = Adds(ctx, ctx.R6, 4u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R6);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3ce4, Funcs.FUN_020C3FC4)) return;

            __resume_020c3ce4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3ce0, 6, true);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xf0u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Adds(ctx, ctx.R7, ctx.R4);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3cf0, Funcs.FUN_020C3FA4)) return;

            __resume_020c3cf0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3ce0, 8, true) + CPUTiming.FetchCycles(0x20c3d00, 1, true);
                // R0 = 254 + 6 = 260, R1 = 254 + 8 = 262, R6 = 254 + 10 = 264.
                ctx.R0 = ctx.R6 + 6u;
                ctx.R1 = 254u;
                ctx.R1 = ctx.R1 + 8u;
                ctx.R6 = Adds(ctx, ctx.R6, 10u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R6);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3d02, Funcs.FUN_020C3FC4)) return;

            __resume_020c3d02:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20c3d00, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f8c);
                // 0x4000500 + 4 receives the closing 0 that matches the earlier 1. PopFrame then
                // restores R1–R7, and the saved R14 becomes the dispatch target.
                ctx.R0 = 0x4000500u;
                ctx.R1 = SetNZ(ctx, 0u);
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                target = PopFrame(ctx);
                site = 0x20c3d08;
                goto __dispatch;

            __resume_020c3d0a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3d00, 6, true);
                // Reached when the field is not 3. Bit 0 of the word at offset 0x94 selects the
                // path at 0x20c3d18, which scales the four inputs first, or the unscaled path at
                // 0x20c3e1e when the bit is 0.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x94u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 << 31;
                ctx.R0 = ctx.R0 >> 31;
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3d00, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3e1e, true);
                    goto __resume_020c3e1e;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3d18, true);

            __resume_020c3d18:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3d00, 4, true) + CPUTiming.FetchCycles(0x20c3d20, 8, true);
                // R4 = word at 0x84 and R0 = word at 0xE0. The arithmetic shift right by 31 gives
                // 0 or 0xFFFFFFFF, so R0:R1 and R2:R3 are both values sign-extended to 64-bit
                // pairs for FUN_020185C8, an ARM-mode callee. R6 keeps the high word of R4 for the
                // next call.
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x84u;
                ctx.R4 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xe0u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R6 = (uint)((int)ctx.R4 >> 31);
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                ctx.R2 = ctx.R4;
                ctx.R3 = Adds(ctx, ctx.R6, 0u);
                if (!CallDirect(ctx, 0x20185c8, false, 0x20c3d30, Funcs.FUN_020185C8)) return;

            __resume_020c3d30:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3d20, 8, true) + CPUTiming.FetchCycles(0x20c3d40, 10, true);
                // The 64-bit result in R0:R1 is rounded and shifted right by 12. 2 << 10 = 0x800
                // is added to the low word, its carry goes into the high word, and (low >> 12) |
                // (high << 20) forms a 32-bit result. Example: low 0xFFFFF900, high 0 becomes low
                // 0x100 with carry and high 1, giving 0x100000; 0x1800 gives 2.
                ctx.R2 = 2u;
                ctx.R2 = ctx.R2 << 10;
                ctx.R2 = AddCarryOut(ctx, ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f90);
                ctx.R0 = 0u;
                ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R2 >> 12;
                ctx.R1 = ctx.R1 << 20;
                // The combined result ends up in [R13], the slot that holds the saved R1, so
                // PopFrame later loads this value into R1.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xf0u;
                ctx.R0 = Loads.Word(ctx.R0);
                // The second product pairs the word at 0xF0 with the same 0x84 word and is rounded
                // the same way into R6.
                ctx.R2 = ctx.R4;
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                ctx.R3 = Adds(ctx, ctx.R6, 0u);
                if (!CallDirect(ctx, 0x20185c8, false, 0x20c3d54, Funcs.FUN_020185C8)) return;

            __resume_020c3d54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3d40, 6, true) + CPUTiming.FetchCycles(0x20c3d60, 15, true);
                ctx.R2 = 2u;
                ctx.R2 = ctx.R2 << 10;
                ctx.R2 = AddCarryOut(ctx, ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f90);
                ctx.R0 = 0u;
                ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << 20;
                ctx.R6 = ctx.R2 >> 12;
                ctx.R6 = ctx.R6 | ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0x88u;
                // The third and fourth products use the word at 0x88. Its sign word goes to [R13 +
                // 4], the saved-R2 slot, because R6 is taken and R3 must be reloaded before each
                // call. After this path PopFrame returns that sign word in R2.
                ctx.R4 = Loads.Word(ctx.R0);
                ctx.R0 = (uint)((int)ctx.R4 >> 31);
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xe4u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R3 = Loads.Word(ctx.R13 + 4u);
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                ctx.R2 = Adds(ctx, ctx.R4, 0u);
                if (!CallDirect(ctx, 0x20185c8, false, 0x20c3d7e, Funcs.FUN_020185C8)) return;

            __resume_020c3d7e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3d60, 1, true) + CPUTiming.FetchCycles(0x20c3d80, 15, true);
                ctx.R2 = 2u;
                ctx.R2 = ctx.R2 << 10;
                ctx.R2 = AddCarryOut(ctx, ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f90);
                ctx.R0 = 0u;
                ctx.R3 = Loads.Word(ctx.R13 + 4u);
                ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
                // R7 = rounded product of the 0xE4 and 0x88 words. The next call forms R4 from the
                // 0xF4 word.
                ctx.R7 = ctx.R2 >> 12;
                ctx.R0 = ctx.R1 << 20;
                ctx.R7 = ctx.R7 | ctx.R0;
                ctx.R0 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xf4u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R2 = Adds(ctx, ctx.R4, 0u);
                ctx.R1 = (uint)((int)ctx.R0 >> 31);
                ctx.N = (int)ctx.R1 < 0;
                ctx.Z = ctx.R1 == 0u;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                if (!CallDirect(ctx, 0x20185c8, false, 0x20c3d9e, Funcs.FUN_020185C8)) return;

            __resume_020c3d9e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3d80, 1, true) + CPUTiming.FetchCycles(0x20c3da0, 14, true);
                ctx.R2 = 2u;
                ctx.R2 = ctx.R2 << 10;
                ctx.R2 = AddCarryOut(ctx, ctx.R0, ctx.R2);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f90);
                ctx.R0 = 0u;
                ctx.R1 = ctx.R1 + ctx.R0 + (ctx.C ? 1u : 0u);
                ctx.R0 = ctx.R1 << 20;
                ctx.R4 = ctx.R2 >> 12;
                ctx.R4 = ctx.R4 | ctx.R0;
                // The bracketed sequence matches the field-3 path, with pairs ([R13], R7), ([R13],
                // R4), (R6, R4) and (R6, R7). Each scaled 0xE0 or 0xF0 value is thereby paired
                // with each scaled 0xE4 or 0xF4 value.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f8c);
                ctx.R0 = 0x4000500u;
                ctx.R1 = 1u;
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Adds(ctx, ctx.R7, 0u);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3dbc, Funcs.FUN_020C3FA4)) return;

            __resume_020c3dbc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3da0, 2, true) + CPUTiming.FetchCycles(0x20c3dc0, 6, true);
                ctx.R0 = 232u;
                ctx.R1 = 234u;
                ctx.R2 = SetNZ(ctx, 236u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3dcc, Funcs.FUN_020C3FC4)) return;

            __resume_020c3dcc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3dc0, 4, true);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Adds(ctx, ctx.R4, 0u);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3dd4, Funcs.FUN_020C3FA4)) return;

            __resume_020c3dd4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3dc0, 6, true) + CPUTiming.FetchCycles(0x20c3de0, 2, true);
                ctx.R0 = 248u;
                ctx.R1 = 250u;
                ctx.R2 = SetNZ(ctx, 252u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3de4, Funcs.FUN_020C3FC4)) return;

            __resume_020c3de4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3de0, 4, true);
                ctx.R0 = ctx.R6;
                ctx.R1 = Adds(ctx, ctx.R4, 0u);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3dec, Funcs.FUN_020C3FA4)) return;

            __resume_020c3dec:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3de0, 8, true);
                // R4 switches from the scaled 0xF4 value to the offset 254, since the remaining
                // FUN_020C3FA4 call uses only R6 and R7.
                ctx.R4 = 254u;
                ctx.R1 = ctx.R4 + 2u;
                ctx.R2 = Adds(ctx, ctx.R4, 4u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3dfc, Funcs.FUN_020C3FC4)) return;

            __resume_020c3dfc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3de0, 2, true) + CPUTiming.FetchCycles(0x20c3e00, 2, true);
                ctx.R0 = ctx.R6;
                ctx.R1 = Adds(ctx, ctx.R7, 0u);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3e04, Funcs.FUN_020C3FA4)) return;

            __resume_020c3e04:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e00, 9, true);
                // Offsets 260, 262 and 264, as on the field-3 path.
                ctx.R0 = ctx.R4 + 6u;
                ctx.R1 = 254u;
                ctx.R1 = ctx.R1 + 8u;
                ctx.R4 = Adds(ctx, ctx.R4, 10u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3e16, Funcs.FUN_020C3FC4)) return;

            __resume_020c3e16:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20c3e00, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f8c);
                ctx.R0 = 0x4000500u;
                ctx.R1 = SetNZ(ctx, 0u);
                Memory.Write32(ctx.R0 + 4u, ctx.R1);
                target = PopFrame(ctx);
                site = 0x20c3e1c;
                goto __dispatch;

            __resume_020c3e1e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e00, 1, true) + CPUTiming.FetchCycles(0x20c3e20, 10, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f8c);
                // R6 holds 0x4000500 across all eight calls, so the closing 0 goes to R6 + 4
                // without reloading the address. The pairs are the raw words at (0xE0, 0xE4),
                // (0xE0, 0xF4), (0xF0, 0xF4) and (0xF0, 0xE4).
                ctx.R6 = 0x4000500u;
                ctx.R0 = 1u;
                Memory.Write32(ctx.R6, ctx.R0);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xe0u;
                ctx.R1 = Adds(ctx, ctx.R1, 0xe4u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3e34, Funcs.FUN_020C3FA4)) return;

            __resume_020c3e34:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e20, 6, true) + CPUTiming.FetchCycles(0x20c3e40, 2, true);
                ctx.R0 = 232u;
                ctx.R1 = 234u;
                ctx.R2 = SetNZ(ctx, 236u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3e44, Funcs.FUN_020C3FC4)) return;

            __resume_020c3e44:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e40, 8, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xe0u;
                ctx.R1 = Adds(ctx, ctx.R1, 0xf4u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3e54, Funcs.FUN_020C3FA4)) return;

            __resume_020c3e54:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e40, 6, true) + CPUTiming.FetchCycles(0x20c3e60, 2, true);
                ctx.R0 = 248u;
                ctx.R1 = 250u;
                ctx.R2 = SetNZ(ctx, 252u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3e64, Funcs.FUN_020C3FC4)) return;

            __resume_020c3e64:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e60, 8, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xf0u;
                ctx.R1 = Adds(ctx, ctx.R1, 0xf4u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3e74, Funcs.FUN_020C3FA4)) return;

            __resume_020c3e74:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e60, 6, true) + CPUTiming.FetchCycles(0x20c3e80, 2, true);
                // R4 is free here. It becomes the offset 254, then 264 in the last group.
                ctx.R4 = 254u;
                ctx.R1 = ctx.R4 + 2u;
                ctx.R2 = Adds(ctx, ctx.R4, 4u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R2);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3e84, Funcs.FUN_020C3FC4)) return;

            __resume_020c3e84:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e80, 8, true);
                ctx.R0 = ctx.R5;
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R0 + 0xf0u;
                ctx.R1 = Adds(ctx, ctx.R1, 0xe4u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1);
                if (!CallDirect(ctx, 0x20c3fa4, true, 0x20c3e94, Funcs.FUN_020C3FA4)) return;

            __resume_020c3e94:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3e80, 6, true) + CPUTiming.FetchCycles(0x20c3ea0, 3, true);
                ctx.R0 = ctx.R4 + 6u;
                ctx.R1 = 254u;
                ctx.R1 = ctx.R1 + 8u;
                ctx.R4 = Adds(ctx, ctx.R4, 10u);
                ctx.R0 = Loads.SignedHalfword(ctx.R5 + ctx.R0);
                ctx.R1 = Loads.SignedHalfword(ctx.R5 + ctx.R1);
                ctx.R2 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                if (!CallDirect(ctx, 0x20c3fc4, true, 0x20c3ea6, Funcs.FUN_020C3FC4)) return;

            __resume_020c3ea6:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20c3ea0, 3, true);
                ctx.R0 = SetNZ(ctx, 0u);
                Memory.Write32(ctx.R6 + 4u, ctx.R0);
                target = PopFrame(ctx);
                site = 0x20c3eaa;
                goto __dispatch;

            __resume_020c3eac:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3ea0, 2, true);
                // Reached when the word at 0x10C is 0. R2 still holds the object's first word
                // loaded before the branch, and the function pointer at its offset 0x38 is called
                // with R0 unchanged.
                ctx.R2 = Loads.Word(ctx.R2 + 0x38u);
                if (!CallIndirect(ctx, ctx.R2, 0x20c3eb0)) return;

            __resume_020c3eb0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3ea0, 6, true);
                ctx.R0 = ctx.R5;
                // R1 keeps the word at offset 0x94 for the later test of bit 0. Shifting left 30
                // then right 31 isolates bit 1, and when it is 0 the method only returns.
                ctx.R0 = Adds(ctx, ctx.R0, 0x94u);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R1 << 30;
                ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                ctx.R0 = SetNZ(ctx, ctx.R0 >> 31);
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3f8a, true);
                    goto __resume_020c3f8a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3ea0, 2, true) + CPUTiming.FetchCycles(0x20c3ec0, 4, true);
                // Applies the same 5-bit field test as before: 3 takes the register-write
                // sequence, and any other value goes to 0x20c3f6e.
                ctx.R0 = Loads.Word(ctx.R5 + 0x78u);
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R0 = ctx.R0 << 17;
                ctx.R0 = ctx.R0 >> 27;
                ctx.Z = ctx.R0 - 3u == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3f6e, true);
                    goto __resume_020c3f6e;
                }
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20c3ec0, 12, true) + CPUTiming.FetchCycles(0x20c3ee0, 16, true) + CPUTiming.FetchCycles(0x20c3f00, 16, true) + CPUTiming.FetchCycles(0x20c3f20, 16, true) + CPUTiming.FetchCycles(0x20c3f40, 16, true) + CPUTiming.FetchCycles(0x20c3f60, 7, true);
                // R0 = (word 0x2C − word 0x1C + 0x1000) × word 0x7C, wrapping modulo 2^32, and it
                // is added to both the 0x1C and the 0x2C words. Example: 0x1000, 0x3000 and 1 give
                // R0 = 0x3000, so the sums are 0x4000 and 0x6000.
                ctx.R1 = Loads.Word(ctx.R5 + 0x1cu);
                ctx.R3 = Loads.Word(ctx.R5 + 0x2cu);
                ctx.R0 = 1u;
                ctx.R4 = Loads.Word(ctx.R5 + 0x7cu);
                ctx.R2 = ctx.R3 - ctx.R1;
                ctx.R0 = ctx.R0 << 12;
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R0 = ctx.R4 * ctx.R0;
                ctx.R1 = ctx.R1 + ctx.R0;
                // MiddleHalf keeps bits 8–23, so the sums 0x4000 and 0x6000 become 0x40 and 0x60.
                // The 0x1C result is then moved to the upper half of R1.
                ctx.R1 = MiddleHalf(ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f94);
                ctx.R4 = 0x22232240u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f98);
                // Fourteen consecutive 32-bit writes all go to the single address 0x4000400, so
                // their order is part of the output. Most pack two 16-bit values as (upper << 16)
                // | lower.
                ctx.R2 = 0x4000400u;
                ctx.R1 = ctx.R1 << 16;
                Memory.Write32(ctx.R2, ctx.R4);
                ctx.R4 = 1u;
                Memory.Write32(ctx.R2, ctx.R4);
                // The third word packs MiddleHalf of the 0x18 word below the 0x1C sum. The fourth
                // packs the halfwords at 0x32 (upper) and 0x20, and the fifth is the sign-extended
                // halfword at 0x34.
                ctx.R4 = Loads.Word(ctx.R5 + 0x18u);
                ctx.R0 = Adds(ctx, ctx.R3, ctx.R0);
                ctx.R4 = MiddleHalf(ctx.R4);
                ctx.R4 = ctx.R4 | ctx.R1;
                Memory.Write32(ctx.R2, ctx.R4);
                ctx.R4 = Loads.Halfword(ctx.R5 + 0x32u);
                ctx.R0 = MiddleHalf(ctx.R0);
                ctx.R6 = Loads.Halfword(ctx.R5 + 0x20u);
                ctx.R4 = ctx.R4 << 16;
                ctx.R0 = ctx.R0 << 16;
                ctx.R4 = ctx.R4 | ctx.R6;
                Memory.Write32(ctx.R2, ctx.R4);
                ctx.R4 = 0x34u;
                ctx.R4 = Loads.SignedHalfword(ctx.R5 + ctx.R4);
                Memory.Write32(ctx.R2, ctx.R4);
                // The sixth word pairs MiddleHalf of the 0x18 word with the 0x2C sum, already in
                // the upper half of R0.
                ctx.R3 = Loads.Word(ctx.R5 + 0x18u);
                ctx.R3 = MiddleHalf(ctx.R3);
                ctx.R3 = ctx.R3 | ctx.R0;
                Memory.Write32(ctx.R2, ctx.R3);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3f9c);
                ctx.R3 = 0x22252227u;
                Memory.Write32(ctx.R2, ctx.R3);
                // The eighth word packs halfwords at 0x24 (upper) and 0x22. The ninth puts the
                // 0x2C sum above MiddleHalf of the 0x28 word.
                ctx.R3 = Loads.Halfword(ctx.R5 + 0x24u);
                ctx.R4 = Loads.Halfword(ctx.R5 + 0x22u);
                ctx.R3 = ctx.R3 << 16;
                ctx.R3 = ctx.R3 | ctx.R4;
                Memory.Write32(ctx.R2, ctx.R3);
                ctx.R3 = Loads.Word(ctx.R5 + 0x28u);
                ctx.R3 = MiddleHalf(ctx.R3);
                ctx.R0 = ctx.R0 | ctx.R3;
                Memory.Write32(ctx.R2, ctx.R0);
                // The tenth word packs 0x22 above 0x30. The eleventh puts the 0x1C sum, still in
                // R1's upper half, above MiddleHalf of the 0x28 word.
                ctx.R0 = Loads.Halfword(ctx.R5 + 0x22u);
                ctx.R3 = Loads.Halfword(ctx.R5 + 0x30u);
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 | ctx.R3;
                Memory.Write32(ctx.R2, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R5 + 0x28u);
                ctx.R0 = MiddleHalf(ctx.R0);
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R2, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x20c3fa0);
                ctx.R0 = 0x4127u;
                Memory.Write32(ctx.R2, ctx.R0);
                // The thirteenth word packs the halfwords at 0x34 (upper) and 0x32, and a final 0
                // closes the sequence before returning.
                ctx.R0 = Loads.Halfword(ctx.R5 + 0x34u);
                ctx.R1 = Loads.Halfword(ctx.R5 + 0x32u);
                ctx.C = (ctx.R0 & 0x10000u) != 0u;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R2, ctx.R0);
                ctx.R0 = SetNZ(ctx, 0u);
                Memory.Write32(ctx.R2, ctx.R0);
                target = PopFrame(ctx);
                site = 0x20c3f6c;
                goto __dispatch;

            __resume_020c3f6e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3f60, 3, true);
                // R1 still holds the 0x94 word. When bit 0 is set, FUN_020C3FE0 is called with R0
                // = object + 0x18 and R1 = object + 0x84. When it is clear, FUN_020696AC is called
                // with R0 = object + 0x18.
                ctx.R0 = ctx.R1 << 31;
                ctx.R0 = ctx.R0 >> 31;
                ctx.Z = ctx.R0 == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x20c3f82, true);
                    goto __resume_020c3f82;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3f60, 6, true);
                ctx.R0 = ctx.R5;
                // R5 is changed here, but PopFrame restores it before the return.
                ctx.R5 = ctx.R5 + 0x84u;
                ctx.R0 = ctx.R0 + 0x18u;
                ctx.R1 = Adds(ctx, ctx.R5, 0u);
                if (!CallDirect(ctx, 0x20c3fe0, true, 0x20c3f80, Funcs.FUN_020C3FE0)) return;

            __resume_020c3f80:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20c3f80, 1, true);
                target = PopFrame(ctx);
                site = 0x20c3f80;
                goto __dispatch;

            __resume_020c3f82:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x20c3f80, 4, true);
                ctx.R5 = ctx.R5 + 0x18u;
                ctx.R0 = Adds(ctx, ctx.R5, 0u);
                if (!CallDirect(ctx, 0x20696ac, true, 0x20c3f8a, Funcs.FUN_020696AC)) return;

            __resume_020c3f8a:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x20c3f80, 1, true);
                target = PopFrame(ctx);
                site = 0x20c3f8a;
                goto __dispatch;

            __dispatch:
                if ((target & ~1u) != __retkey) {
                    // Targets that are labels in this method jump straight there.
                    switch (target & ~1u) {
                        case 0x20c3c66: goto __resume_020c3c66;
                        case 0x20c3c6a: goto __resume_020c3c6a;
                        case 0x20c3d0a: goto __resume_020c3d0a;
                        case 0x20c3d18: goto __resume_020c3d18;
                        case 0x20c3e1e: goto __resume_020c3e1e;
                        case 0x20c3eac: goto __resume_020c3eac;
                        case 0x20c3eb0: goto __resume_020c3eb0;
                        case 0x20c3f6e: goto __resume_020c3f6e;
                        case 0x20c3f82: goto __resume_020c3f82;
                        case 0x20c3f8a: goto __resume_020c3f8a;
                    }
                    // Unsigned subtraction turns this into a range check for 0x20c3c56 up to
                    // 0x20c3fa3, since 0x20c3c56 + 846 = 0x20c3fa4. Addresses below the start wrap
                    // to large values and fail it. A target inside the range that is not a label
                    // cannot be resumed and raises JumpError.
                    if ((target & ~1u) - 0x20c3c56u < 846u) throw Recomp.JumpError(nameof(FUN_020C3C54), site, target);
                    // Other targets run as an indirect jump. TailJump then continues with the R14
                    // captured before that jump and the caller's key.
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target);
                    Recomp.TailJump(ctx, returnAddress, __retkey);
                }
                // Bit 0 of the popped return address is copied into CPSR bit 5, the Thumb state
                // bit, so execution continues in the instruction set that bit selects.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (target & 1u) << 5, 255);
                return;

                // Sets flags as for a subtraction: C when no borrow occurs, and V when the
                // operands' signs differ and the result's sign differs from left. Example: 5 − 7
                // sets N and clears Z and C.
                static void Compare(RecompContext context, uint left, uint right) {
                    uint difference = left - right;
                    context.N = (int)difference < 0;
                    context.Z = difference == 0u;
                    context.C = left >= right;
                    context.V = (int)((left ^ right) & (left ^ difference)) < 0;
                }

                // C is the unsigned carry, detected as a sum smaller than left. V is set when both
                // operands share a sign that the result lacks. Example: 0x7FFFFFFF + 1 sets N and
                // V and clears C.
                static uint Adds(RecompContext context, uint left, uint right) {
                    uint sum = left + right;
                    context.N = (int)sum < 0;
                    context.Z = sum == 0u;
                    context.C = sum < left;
                    context.V = (int)((left ^ sum) & (right ^ sum)) < 0;
                    return sum;
                }

                // Only C is updated, and the add-with-carry of the high word that follows reads
                // it.
                static uint AddCarryOut(RecompContext context, uint left, uint right) {
                    uint sum = left + right;
                    context.C = sum < left;
                    return sum;
                }

                // Sets N and Z from a value that is also returned, leaving C and V as they were.
                static uint SetNZ(RecompContext context, uint value) {
                    context.N = (int)value < 0;
                    context.Z = value == 0u;
                    return value;
                }

                // Returns bits 8–23 of value as a 16-bit number, with the mask removing the sign
                // bits from the arithmetic shift. Example: 0x00123456 gives 0x1234.
                static uint MiddleHalf(uint value) {
                    return (uint)((int)(value << 8) >> 16) & 0xFFFFu;
                }

                // R14 is set to returnSite with bit 0 so the callee returns in Thumb state, and
                // the site stays on the active-call stack while the callee runs. True means no
                // unwind is in progress or TryResumeAt accepts returnSite; false tells the caller
                // to return at once.
                static bool CallDirect(RecompContext context, uint callee, bool calleeThumb, uint returnSite, Action<RecompContext> function) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(callee, calleeThumb);
                    context.R14 = returnSite | 1u;
                    Recomp.PushActiveCall(returnSite);
                    function(context);
                    Recomp.PopActiveCall();
                    return !Recomp.IsUnwinding || Recomp.TryResumeAt(returnSite);
                }

                // Unlike CallDirect, this finds the callee at run time through Recomp.LookupFunc
                // and takes its instruction set from bit 0 of the address. No active-call entry is
                // pushed.
                static bool CallIndirect(RecompContext context, uint callee, uint returnSite) {
                    context.R14 = returnSite | 1u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(callee, (callee & 1u) != 0u);
                    Recomp.LookupFunc(callee).Invoke(context);
                    return !Recomp.IsUnwinding || Recomp.TryResumeAt(returnSite);
                }

                // Reads the eight words in the prologue's order, R1 through R7, then the saved
                // R14, which is returned instead of being written to a register. R13 is raised by
                // 32, and the jump cost to the returned address is charged here.
                static uint PopFrame(RecompContext context) {
                    uint stack = context.R13;
                    context.R1 = Memory.Read32(stack);
                    context.R2 = Memory.Read32(stack + 4u);
                    context.R3 = Memory.Read32(stack + 8u);
                    context.R4 = Memory.Read32(stack + 12u);
                    context.R5 = Memory.Read32(stack + 16u);
                    context.R6 = Memory.Read32(stack + 20u);
                    context.R7 = Memory.Read32(stack + 24u);
                    uint returnTarget = Memory.Read32(stack + 28u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(stack, 8, false);
                    context.R13 = stack + 32u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(returnTarget, (returnTarget & 1u) != 0u);
                    return returnTarget;
                }
            }
        }
    }
}
