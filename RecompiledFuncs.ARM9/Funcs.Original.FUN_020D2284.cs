/*
 * Runs one Thumb routine as C# against the shared ctx registers, Memory and Scheduler state. It
 * saves R4-R7 and R14, opens a 60-byte frame and makes a chain of calls in which each result feeds
 * the next: the argument in R0 goes to FUN_020A532C, and the FUN_020281F0 result stays in R5 as a
 * base pointer. It then reads the word S at R5+0x100 and runs six loops that write offsets of S
 * back to R5+0x100. Each pass sets bit 0 of the word at R5+4 and calls FUN_020249A8. At the end it
 * writes S back, makes closing calls that use values kept on the frame, and returns 1 in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes its argument in R0 and returns 1 in R0 on the normal exit. R5 holds the
            /// FUN_020281F0 result through the whole body. R4 holds the argument first and then the
            /// sweep value, so the argument is reloaded from sp+24 before the last call. The body
            /// relies on the callees leaving R4-R7 and the frame unchanged, as the ARM procedure
            /// call standard requires for callee-saved registers.
            /// </summary>
            public static void FUN_020D2284(RecompContext ctx)
            {
                // On resume the prologue is skipped and control jumps straight to the label after
                // the interrupted call or block, so later code may read only ctx registers, the
                // stack frame and rtsTarget, never a C# temp set earlier. Each key here must match
                // the PushActiveCall and TryResumeAt address for the same label.
                Recomp.NoteEntry(0x020D2284); uint rtsTarget = (ctx.R14 & ~1u); if (Recomp.HasPendingResume) { if (Recomp.TakePendingResume(0x020D228E)) goto L0; if (Recomp.TakePendingResume(0x020D229C)) goto L1; if (Recomp.TakePendingResume(0x020D22A4)) goto L2; if (Recomp.TakePendingResume(0x020D22BC)) goto L3; if (Recomp.TakePendingResume(0x020D22C6)) goto L4; if (Recomp.TakePendingResume(0x020D22D8)) goto L5; if (Recomp.TakePendingResume(0x020D22EE)) goto L6; if (Recomp.TakePendingResume(0x020D22F0)) goto L7; if (Recomp.TakePendingResume(0x020D22FE)) goto L8; if (Recomp.TakePendingResume(0x020D2312)) goto L9; if (Recomp.TakePendingResume(0x020D2318)) goto L10; if (Recomp.TakePendingResume(0x020D232C)) goto L11; if (Recomp.TakePendingResume(0x020D2342)) goto L12; if (Recomp.TakePendingResume(0x020D2344)) goto L13; if (Recomp.TakePendingResume(0x020D2358)) goto L14; if (Recomp.TakePendingResume(0x020D236E)) goto L15; if (Recomp.TakePendingResume(0x020D2370)) goto L16; if (Recomp.TakePendingResume(0x020D237E)) goto L17; if (Recomp.TakePendingResume(0x020D2392)) goto L18; if (Recomp.TakePendingResume(0x020D2398)) goto L19; if (Recomp.TakePendingResume(0x020D23AC)) goto L20; if (Recomp.TakePendingResume(0x020D23C2)) goto L21; if (Recomp.TakePendingResume(0x020D23C4)) goto L22; if (Recomp.TakePendingResume(0x020D23F0)) goto L23; if (Recomp.TakePendingResume(0x020D23FE)) goto L24; if (Recomp.TakePendingResume(0x020D2406)) goto L25; } Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2280, 5, true); Recomp.NoteBlock(ctx, 0x020D2284); if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D2284);

                // tmp_54 keeps SP from before the push, so all five stores and the new SP use one
                // base even though ctx.R13 changes right after.
                uint tmp_54;
                tmp_54 = ctx.R13;

                // R4-R7 and R14 go to ascending addresses. The epilogue reads the same offsets, so
                // the order of the two lists must match.
                Memory.Write32(tmp_54 - 20 + 0, ctx.R4);
                Memory.Write32(tmp_54 - 20 + 4, ctx.R5);
                Memory.Write32(tmp_54 - 20 + 8, ctx.R6);
                Memory.Write32(tmp_54 - 20 + 12, ctx.R7);
                Memory.Write32(tmp_54 - 20 + 16, ctx.R14);
                // The cycle total is reduced by SequentialSaving for this five-word block. The
                // epilogue makes the matching adjustment for its five-word load, with false as the
                // last argument.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_54 - 20, 5, true);
                ctx.R13 = tmp_54 - 20;
                // Frame layout, 60 bytes: sp+0 holds the first FUN_02034EB0 result, sp+4 to sp+16
                // hold loop masks, and sp+20 to sp+35 hold the FUN_020A532C result and the
                // argument, each twice. sp+36 holds S, and sp+40 and sp+48 are the areas passed to
                // FUN_0203C018 and FUN_02029164. The epilogue frees exactly these 60 bytes.
                ctx.R13 = ctx.R13 - 60;
                uint tmp_55;
                tmp_55 = ctx.R0;
                uint tmp_56;
                tmp_56 = 0;
                uint tmp_57;
                // Adding 0 copies R0 into R4. C and V always come out clear, and only N and Z
                // depend on the value.
                tmp_57 = tmp_55+tmp_56;
                ctx.N = (int)(tmp_57) < 0;
                ctx.Z = (tmp_57) == 0;
                ctx.C = (tmp_57) < tmp_55;
                ctx.V = (((tmp_55^tmp_57)&(tmp_56^tmp_57))) >> 31 != 0;
                ctx.R4 = tmp_57;
                // Each JumpCycles decimal is the branch target address (34231084 = 0x020A532C).
                // Keep it in step if a target changes.
                Scheduler.Cycles += CPUTiming.JumpCycles(34231084, true);
                // The return address carries bit 0 set for Thumb. 0x020D228E must match the resume
                // key at entry and the TryResumeAt below, or a resumed call lands in the wrong
                // place.
                ctx.R14 = 0x020D228F; Recomp.PushActiveCall(0x020D228E); 
                // R0 still holds the argument here, because R4 was copied from it without changing
                // R0.
                Funcs.FUN_020A532C(ctx);
                // While unwinding, a frame that is not the resume target returns at once with its
                // stack frame still allocated, so a later resume can re-enter at L0.
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D228E)) return;
                L0: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2280, 7, true);
                // The FUN_020A532C result is stored at sp+20 and sp+28, and the argument from R4
                // at sp+24 and sp+32. The copy at sp+24 is the one reloaded before the last call.
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                // R0 = 0 is handed to FUN_020281F0. N and Z are set as a flag-setting move would
                // set them, and C and V keep their earlier values.
                ctx.R0 = 0;
                ctx.N = (int)ctx.R0<0;
                ctx.Z = ctx.R0==0;
                Memory.Write32(ctx.R13 + 32, ctx.R4);
                Memory.Write32(ctx.R13 + 24, ctx.R4);
                // 33718768 = 0x020281F0. The false flag marks this target as ARM state, as the
                // epilogue's own JumpCycles call makes plain by passing bit 0 of the target.
                Scheduler.Cycles += CPUTiming.JumpCycles(33718768, false);
                ctx.R14 = 0x020D229D; Recomp.PushActiveCall(0x020D229C); 
                Funcs.FUN_020281F0(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D229C)) return;
                L1: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2280, 2, true) + CPUTiming.FetchCycles(0x020D22A0, 2, true);
                // FUN_02034EB0 gets R0 = the FUN_020281F0 result and R1 = 0. The same result goes
                // to R5, which is the base for every later R5-relative access in this method.
                ctx.R1 = 0;
                uint tmp_58;
                tmp_58 = ctx.R0;
                uint tmp_59;
                tmp_59 = 0;
                uint tmp_60;
                tmp_60 = tmp_58+tmp_59;
                ctx.N = (int)(tmp_60) < 0;
                ctx.Z = (tmp_60) == 0;
                ctx.C = (tmp_60) < tmp_58;
                ctx.V = (((tmp_58^tmp_60)&(tmp_59^tmp_60))) >> 31 != 0;
                ctx.R5 = tmp_60;
                Scheduler.Cycles += CPUTiming.JumpCycles(33771184, true);
                ctx.R14 = 0x020D22A5; Recomp.PushActiveCall(0x020D22A4); 
                Funcs.FUN_02034EB0(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D22A4)) return;
                L2: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22A0, 12, true);
                // The FUN_02034EB0 result is kept at sp+0. Near the end it decides whether
                // FUN_02034EB0 is called a second time.
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 << 8;
                ctx.R1 = 1;
                // R0 is 0x100 here.
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                // R1 becomes (1 << 8) + 4 = 0x104, so FUN_0203C018 receives R0 = sp+40 and R1 =
                // R5+0x104.
                ctx.R1 = ctx.R1 << 8;
                ctx.R1 = ctx.R1 + 4;
                // S is parked at sp+36 because R0 is reused at once. The first sweep and the final
                // write-back both reload it from there.
                Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R0 = ctx.R13 + 40;
                uint tmp_61;
                tmp_61 = ctx.R5;
                uint tmp_62;
                tmp_62 = ctx.R1;
                uint tmp_63;
                tmp_63 = tmp_61+tmp_62;
                ctx.N = (int)(tmp_63) < 0;
                ctx.Z = (tmp_63) == 0;
                ctx.C = (tmp_63) < tmp_61;
                ctx.V = (((tmp_61^tmp_63)&(tmp_62^tmp_63))) >> 31 != 0;
                ctx.R1 = tmp_63;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800216, true);
                ctx.R14 = 0x020D22BD; Recomp.PushActiveCall(0x020D22BC); 
                Funcs.FUN_0203C018(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D22BC)) return;
                L3: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22A0, 2, true) + CPUTiming.FetchCycles(0x020D22C0, 3, true);
                // FUN_02029164 gets R0 = sp+48 and R1 = R5+0xF4 (244). Its R0 result is not kept,
                // since R0 is overwritten right after the call.
                ctx.R1 = ctx.R5;
                ctx.R0 = ctx.R13 + 48;
                uint tmp_64;
                tmp_64 = ctx.R1;
                uint tmp_65;
                tmp_65 = 244;
                uint tmp_66;
                tmp_66 = tmp_64+tmp_65;
                ctx.N = (int)(tmp_66) < 0;
                ctx.Z = (tmp_66) == 0;
                ctx.C = (tmp_66) < tmp_64;
                ctx.V = (((tmp_64^tmp_66)&(tmp_65^tmp_66))) >> 31 != 0;
                ctx.R1 = tmp_66;
                Scheduler.Cycles += CPUTiming.JumpCycles(33722724, false);
                ctx.R14 = 0x020D22C7; Recomp.PushActiveCall(0x020D22C6); 
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D22C6)) return;
                L4: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22C0, 9, true);
                // 5 << 12 = 0x5000 sets the first sweep's exclusive upper limit in R6. The step in
                // R7 is 1 << 13 = 0x2000.
                ctx.R0 = 5;
                // S = the word first read from R5+0x100. The six sweeps below write S+0, +0x2000,
                // +0x4000 (3 steps, ending at S+0x6000). Then S+0x6000 down to S-0x7800 by 0x1800
                // (10 steps). Then S-0x9000 up to S+0x9000 by 0x2000 (10). Then S+0xB000 down to
                // S-0x7000 by 0x2000 (10). Then S-0x9000 up to S+0x4800 by 0x1800 (10). Then
                // S+0x6000, +0x4000, +0x2000 (3), ending back at S.
                ctx.R4 = Loads.Word(ctx.R13 + 36);
                ctx.R0 = ctx.R0 << 12;
                ctx.R6 = ctx.R4 + ctx.R0;
                ctx.R0 = 1;
                // Sweeps that step by R7 keep their bit mask, always 1, in a stack slot: sp+4, +8,
                // +12 or +16. The two sweeps that step by 0x1800 build the step in R0 and hold the
                // mask in R7 instead.
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 1;
                ctx.R7 = ctx.R0 << 13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34415344, true);
                // Jumping to the test at L7 makes each sweep a while loop: the bound is checked
                // before the first pass.
                goto L7;
                L5: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22C0, 4, true) + CPUTiming.FetchCycles(0x020D22E0, 7, true);
                // Each pass starts a new block, so due events can run between writes. The same
                // address is a resume key at entry and a jump target in the epilogue.
                Recomp.NoteBlock(ctx, 0x020D22D8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D22D8);
                // Clearing the mask bit and then OR-ing in 1 leaves bit 0 set and every other bit
                // as it was, because the mask is 1. For example, 0x6 becomes 0x7 and 0x7 stays
                // 0x7.
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 4);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 1;
                uint tmp_67;
                tmp_67 = ctx.R0 << 8;
                ctx.N = (int)(tmp_67) < 0;
                ctx.Z = (tmp_67) == 0;
                // The carry is bit 24 of R0, the last bit shifted out by the shift of 8. With R0 =
                // 1 it is clear.
                ctx.C = ((ctx.R0 & (1u << (32 - (8)))) != 0);
                ctx.R0 = tmp_67;
                // The sweep value in R4 is written to R5+0x100 after the R5+4 update. FUN_020249A8
                // is then called with R0 = 0x100 and R1 = the R5+4 word with bit 0 cleared.
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                ctx.R14 = 0x020D22EF; Recomp.PushActiveCall(0x020D22EE); 
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D22EE)) return;
                L6: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22E0, 1, true);
                // R4 and R7 survive the call because they are callee-saved, so the step is added
                // to the value just written.
                ctx.R4 = ctx.R4 + ctx.R7;
                L7: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22E0, 2, true);
                uint tmp_68;
                tmp_68 = ctx.R4;
                uint tmp_69;
                tmp_69 = ctx.R6;
                uint tmp_70;
                tmp_70 = tmp_68-tmp_69;
                ctx.N = (int)(tmp_70) < 0;
                // Only N and V are computed, and Z and C keep older values. That is enough, since
                // the upward test below reads only N and V.
                ctx.V = (((tmp_68^tmp_69)&(tmp_68^tmp_70))) >> 31 != 0;
                // N != V is a signed less-than that stays correct when the subtraction overflows.
                // The test runs before the first pass, so if S+0x5000 wraps past the signed
                // maximum the sweep runs zero times.
                if (ctx.N != ctx.V) {
                    // A taken branch charges JumpCycles for the loop head, 34415320 = 0x020D22D8.
                    Scheduler.Cycles += CPUTiming.JumpCycles(34415320, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22E0, 5, true);
                // The second sweep counts down from where the first stopped, to R4 - 0xF000 (15 <<
                // 12). R7 now holds the mask 1, because this sweep builds its step in R0.
                ctx.R0 = 15;
                ctx.R0 = ctx.R0 << 12;
                ctx.R6 = ctx.R4 - ctx.R0;
                ctx.R7 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34415384, true);
                goto L10;
                L8: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D22E0, 1, true) + CPUTiming.FetchCycles(0x020D2300, 9, true);
                Recomp.NoteBlock(ctx, 0x020D22FE);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D22FE);
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = 1;
                // Here the mask comes from R7 rather than a stack slot. The effect is the same,
                // since R7 is 1.
                ctx.R1 = ctx.R1 & ~ctx.R7;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 1;
                uint tmp_71;
                tmp_71 = ctx.R0 << 8;
                ctx.N = (int)(tmp_71) < 0;
                ctx.Z = (tmp_71) == 0;
                ctx.C = ((ctx.R0 & (1u << (32 - (8)))) != 0);
                ctx.R0 = tmp_71;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                ctx.R14 = 0x020D2313; Recomp.PushActiveCall(0x020D2312); 
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2312)) return;
                L9: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2300, 3, true);
                // 6 << 10 = 0x1800 is rebuilt in R0 on each pass, because R7 holds the mask and
                // the call has overwritten R0.
                ctx.R0 = 6;
                ctx.R0 = ctx.R0 << 10;
                ctx.R4 = ctx.R4 - ctx.R0;
                L10: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2300, 2, true);
                uint tmp_72;
                tmp_72 = ctx.R4;
                uint tmp_73;
                tmp_73 = ctx.R6;
                uint tmp_74;
                tmp_74 = tmp_72-tmp_73;
                ctx.N = (int)(tmp_74) < 0;
                // Z is computed only for the greater-than test. The upward sweeps test N and V
                // alone.
                ctx.Z = (tmp_74) == 0;
                ctx.V = (((tmp_72^tmp_73)&(tmp_72^tmp_74))) >> 31 != 0;
                // !Z && N == V is a signed greater-than, so the sweep stops once R4 equals or
                // passes the limit. For example, 0xF000 / 0x1800 leaves exactly 10 passes.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34415358, true);
                    goto L8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2300, 2, true) + CPUTiming.FetchCycles(0x020D2320, 6, true);
                ctx.R0 = 5;
                ctx.R0 = ctx.R0 << 14;
                // 5 << 14 = 0x14000, so the limit is S-0x9000 + 0x14000 = S+0xB000, reached in
                // exactly 10 steps of 0x2000.
                ctx.R6 = ctx.R4 + ctx.R0;
                ctx.R0 = 1;
                // Mask slot for the third sweep, which steps R4 up by R7 = 0x2000.
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                ctx.R0 = 1;
                ctx.R7 = ctx.R0 << 13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34415428, true);
                goto L13;
                L11: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2320, 10, true) + CPUTiming.FetchCycles(0x020D2340, 1, true);
                Recomp.NoteBlock(ctx, 0x020D232C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D232C);
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 8);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 1;
                uint tmp_75;
                tmp_75 = ctx.R0 << 8;
                ctx.N = (int)(tmp_75) < 0;
                ctx.Z = (tmp_75) == 0;
                ctx.C = ((ctx.R0 & (1u << (32 - (8)))) != 0);
                ctx.R0 = tmp_75;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                ctx.R14 = 0x020D2343; Recomp.PushActiveCall(0x020D2342); 
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2342)) return;
                L12: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2340, 1, true);
                ctx.R4 = ctx.R4 + ctx.R7;
                L13: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2340, 2, true);
                uint tmp_76;
                tmp_76 = ctx.R4;
                uint tmp_77;
                tmp_77 = ctx.R6;
                uint tmp_78;
                tmp_78 = tmp_76-tmp_77;
                ctx.N = (int)(tmp_78) < 0;
                ctx.V = (((tmp_76^tmp_77)&(tmp_76^tmp_78))) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34415404, true);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2340, 8, true);
                ctx.R0 = 5;
                ctx.R0 = ctx.R0 << 14;
                // The limit is S+0xB000 - 0x14000 = S-0x9000.
                ctx.R6 = ctx.R4 - ctx.R0;
                ctx.R0 = 1;
                // Mask slot for the fourth sweep, which steps R4 down by R7 = 0x2000.
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = 1;
                ctx.R7 = ctx.R0 << 13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34415472, true);
                goto L16;
                L14: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2340, 4, true) + CPUTiming.FetchCycles(0x020D2360, 7, true);
                Recomp.NoteBlock(ctx, 0x020D2358);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D2358);
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 1;
                uint tmp_79;
                tmp_79 = ctx.R0 << 8;
                ctx.N = (int)(tmp_79) < 0;
                ctx.Z = (tmp_79) == 0;
                ctx.C = ((ctx.R0 & (1u << (32 - (8)))) != 0);
                ctx.R0 = tmp_79;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                ctx.R14 = 0x020D236F; Recomp.PushActiveCall(0x020D236E); 
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D236E)) return;
                L15: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2360, 1, true);
                // Downward sweeps subtract the step and upward sweeps add it. The test after each
                // step assumes R4 moves toward R6, so the direction and the branch condition must
                // change together.
                ctx.R4 = ctx.R4 - ctx.R7;
                L16: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2360, 2, true);
                uint tmp_80;
                tmp_80 = ctx.R4;
                uint tmp_81;
                tmp_81 = ctx.R6;
                uint tmp_82;
                tmp_82 = tmp_80-tmp_81;
                ctx.N = (int)(tmp_82) < 0;
                ctx.Z = (tmp_82) == 0;
                ctx.V = (((tmp_80^tmp_81)&(tmp_80^tmp_82))) >> 31 != 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34415448, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2360, 5, true);
                ctx.R0 = 15;
                ctx.R0 = ctx.R0 << 12;
                // The limit is S-0x9000 + 0xF000 = S+0x6000.
                ctx.R6 = ctx.R4 + ctx.R0;
                // R7 again holds the mask 1, because the fifth sweep builds its 0x1800 step in R0.
                ctx.R7 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34415512, true);
                goto L19;
                L17: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2360, 1, true) + CPUTiming.FetchCycles(0x020D2380, 9, true);
                Recomp.NoteBlock(ctx, 0x020D237E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D237E);
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = 1;
                ctx.R1 = ctx.R1 & ~ctx.R7;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 1;
                uint tmp_83;
                tmp_83 = ctx.R0 << 8;
                ctx.N = (int)(tmp_83) < 0;
                ctx.Z = (tmp_83) == 0;
                ctx.C = ((ctx.R0 & (1u << (32 - (8)))) != 0);
                ctx.R0 = tmp_83;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                ctx.R14 = 0x020D2393; Recomp.PushActiveCall(0x020D2392); 
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2392)) return;
                L18: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2380, 3, true);
                ctx.R0 = 6;
                ctx.R0 = ctx.R0 << 10;
                ctx.R4 = ctx.R4 + ctx.R0;
                L19: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2380, 2, true);
                uint tmp_84;
                tmp_84 = ctx.R4;
                uint tmp_85;
                tmp_85 = ctx.R6;
                uint tmp_86;
                tmp_86 = tmp_84-tmp_85;
                ctx.N = (int)(tmp_86) < 0;
                ctx.V = (((tmp_84^tmp_85)&(tmp_84^tmp_86))) >> 31 != 0;
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34415486, true);
                    goto L17;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D2380, 2, true) + CPUTiming.FetchCycles(0x020D23A0, 6, true);
                ctx.R0 = 5;
                ctx.R0 = ctx.R0 << 12;
                // The limit is S+0x6000 - 0x5000 = S+0x1000, so 3 steps bring R4 to S.
                ctx.R6 = ctx.R4 - ctx.R0;
                ctx.R0 = 1;
                // Mask slot for the sixth sweep, which steps R4 down by R7 = 0x2000.
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                ctx.R0 = 1;
                ctx.R7 = ctx.R0 << 13;
                Scheduler.Cycles += CPUTiming.JumpCycles(34415556, true);
                goto L22;
                L20: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D23A0, 10, true) + CPUTiming.FetchCycles(0x020D23C0, 1, true);
                Recomp.NoteBlock(ctx, 0x020D23AC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020D23AC);
                ctx.R1 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = Loads.Word(ctx.R13 + 16);
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = 1;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 1;
                uint tmp_87;
                tmp_87 = ctx.R0 << 8;
                ctx.N = (int)(tmp_87) < 0;
                ctx.Z = (tmp_87) == 0;
                ctx.C = ((ctx.R0 & (1u << (32 - (8)))) != 0);
                ctx.R0 = tmp_87;
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(33704360, true);
                ctx.R14 = 0x020D23C3; Recomp.PushActiveCall(0x020D23C2); 
                Funcs.FUN_020249A8(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D23C2)) return;
                L21: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D23C0, 1, true);
                ctx.R4 = ctx.R4 - ctx.R7;
                L22: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D23C0, 2, true);
                uint tmp_88;
                tmp_88 = ctx.R4;
                uint tmp_89;
                tmp_89 = ctx.R6;
                uint tmp_90;
                tmp_90 = tmp_88-tmp_89;
                ctx.N = (int)(tmp_90) < 0;
                ctx.Z = (tmp_90) == 0;
                ctx.V = (((tmp_88^tmp_89)&(tmp_88^tmp_90))) >> 31 != 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34415532, true);
                    goto L20;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D23C0, 12, true) + CPUTiming.FetchCycles(0x020D23E0, 8, true);
                // After the sweeps, bit 0 of the R5+4 word is set once more before S is written
                // back. R1 = 1 serves as the mask and R2 = 1 as the bit.
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.R1 = 1;
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R2 = 1;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                ctx.R0 = 1;
                ctx.R3 = Loads.Word(ctx.R13 + 36);
                ctx.R0 = ctx.R0 + 255;
                // 1 + 255 = 0x100, so S from sp+36 is written back directly rather than relying on
                // the last sweep landing on it.
                Memory.Write32(ctx.R5 + ctx.R0, ctx.R3);
                // The bit is set again after the write. R1 and R2 still hold 1 because no call
                // comes between.
                ctx.R0 = Loads.Word(ctx.R5 + 4);
                ctx.R0 = ctx.R0 & ~ctx.R1;
                ctx.R0 = ctx.R0 | ctx.R2;
                Memory.Write32(ctx.R5 + 4, ctx.R0);
                // 65 << 2 = 0x104, so R0 = R5+0x104 and R1 = sp+40. This is the same pair given to
                // FUN_0203C018 earlier, with R0 and R1 swapped.
                ctx.R0 = 65;
                ctx.R0 = ctx.R0 << 2;
                uint tmp_91;
                tmp_91 = ctx.R5;
                uint tmp_92;
                tmp_92 = ctx.R0;
                uint tmp_93;
                tmp_93 = tmp_91+tmp_92;
                ctx.N = (int)(tmp_93) < 0;
                ctx.Z = (tmp_93) == 0;
                ctx.C = (tmp_93) < tmp_91;
                ctx.V = (((tmp_91^tmp_93)&(tmp_92^tmp_93))) >> 31 != 0;
                ctx.R0 = tmp_93;
                ctx.R1 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(33800216, true);
                ctx.R14 = 0x020D23F1; Recomp.PushActiveCall(0x020D23F0); 
                Funcs.FUN_0203C018(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D23F0)) return;
                L23: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D23E0, 3, true);
                // The saved FUN_02034EB0 result is reloaded from sp+0, because the call just made
                // has overwritten R0.
                ctx.R0 = Loads.Word(ctx.R13 + 0);
                uint tmp_94;
                tmp_94 = ctx.R0;
                uint tmp_95;
                tmp_95 = 0;
                uint tmp_96;
                tmp_96 = tmp_94-tmp_95;
                ctx.Z = (tmp_96) == 0;
                // An unsigned value is always >= 0, so C is always set. Only Z decides the branch.
                ctx.C = (tmp_94) >= tmp_95;
                ctx.V = (((tmp_94^tmp_95)&(tmp_94^tmp_96))) >> 31 != 0;
                // A zero result skips the second FUN_02034EB0 call and goes straight to L24.
                // 34415614 = 0x020D23FE.
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34415614, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020D23E0, 4, true);
                    // The second call passes R0 = R5 and R1 = the saved result, where the first
                    // call passed R1 = 0.
                    ctx.R1 = Loads.Word(ctx.R13 + 0);
                    uint tmp_97;
                    tmp_97 = ctx.R5;
                    uint tmp_98;
                    tmp_98 = 0;
                    uint tmp_99;
                    tmp_99 = tmp_97+tmp_98;
                    ctx.N = (int)(tmp_99) < 0;
                    ctx.Z = (tmp_99) == 0;
                    ctx.C = (tmp_99) < tmp_97;
                    ctx.V = (((tmp_97^tmp_99)&(tmp_98^tmp_99))) >> 31 != 0;
                    ctx.R0 = tmp_99;
                    Scheduler.Cycles += CPUTiming.JumpCycles(33771184, true);
                    ctx.R14 = 0x020D23FF; Recomp.PushActiveCall(0x020D23FE); 
                    Funcs.FUN_02034EB0(ctx);
                    Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D23FE)) return;
                }
                L24: 
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020D23E0, 1, true) + CPUTiming.FetchCycles(0x020D2400, 3, true);
                // The argument is reloaded from sp+24 because R4 was used as the sweep value. It
                // goes to FUN_020A4490 (34227344 = 0x020A4490) with R1 = 0.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                uint tmp_100;
                tmp_100 = 0;
                // N and Z are set as a flag-setting move of 0 would set them, so Z ends set and N
                // ends clear.
                ctx.N = (int)(tmp_100) < 0;
                ctx.Z = (tmp_100) == 0;
                ctx.R1 = tmp_100;
                Scheduler.Cycles += CPUTiming.JumpCycles(34227344, true);
                ctx.R14 = 0x020D2407; Recomp.PushActiveCall(0x020D2406); 
                Funcs.FUN_020A4490(ctx);
                Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D2406)) return;
                L25: 
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020D2400, 3, true);
                uint tmp_101;
                tmp_101 = 1;
                ctx.N = (int)(tmp_101) < 0;
                ctx.Z = (tmp_101) == 0;
                // R0 = 1 is the result on every path that reaches the epilogue.
                ctx.R0 = tmp_101;
                // Freeing the 60-byte frame leaves R13 pointing at the saved R4 before the pop.
                ctx.R13 = ctx.R13 + 60;

                uint tmp_102;
                tmp_102 = ctx.R13;
                uint tmp_103;
                tmp_103 = tmp_102;
                // The saved R14 is read into tmp_104 rather than ctx.R14, so the code below can
                // decide whether this is a normal return.
                ctx.R4 = Memory.Read32(tmp_103 + 0);
                ctx.R5 = Memory.Read32(tmp_103 + 4);
                ctx.R6 = Memory.Read32(tmp_103 + 8);
                ctx.R7 = Memory.Read32(tmp_103 + 12);
                uint tmp_104 = Memory.Read32(tmp_103 + 16);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(tmp_103, 5, false);
                // Adding 20 restores R13 to its value at entry, matching the 20 bytes pushed in
                // the prologue.
                ctx.R13 = tmp_102 + 20;
                // Bit 0 of the popped address tells JumpCycles whether the target is Thumb.
                Scheduler.Cycles += CPUTiming.JumpCycles(tmp_104, (tmp_104 & 1) != 0);
                // The normal exit is when the popped return address, with the Thumb bit cleared,
                // equals the R14 seen at entry. Any other value is treated as a jump, either back
                // into a known block of this routine or out to other code.
                if ((tmp_104 & ~1u) != rtsTarget)
                {
                    // Each address here starts a labelled block of this routine. For example,
                    // 0x020D22D8 is the head of the first sweep body at L5, and 0x020D23FE is the
                    // join point L24.
                    if ((tmp_104 & ~1u) == 0x020D22D8) goto L5;
                    if ((tmp_104 & ~1u) == 0x020D22F0) goto L7;
                    if ((tmp_104 & ~1u) == 0x020D22FE) goto L8;
                    if ((tmp_104 & ~1u) == 0x020D2318) goto L10;
                    if ((tmp_104 & ~1u) == 0x020D232C) goto L11;
                    if ((tmp_104 & ~1u) == 0x020D2344) goto L13;
                    if ((tmp_104 & ~1u) == 0x020D2358) goto L14;
                    if ((tmp_104 & ~1u) == 0x020D2370) goto L16;
                    if ((tmp_104 & ~1u) == 0x020D237E) goto L17;
                    if ((tmp_104 & ~1u) == 0x020D2398) goto L19;
                    if ((tmp_104 & ~1u) == 0x020D23AC) goto L20;
                    if ((tmp_104 & ~1u) == 0x020D23C4) goto L22;
                    if ((tmp_104 & ~1u) == 0x020D23FE) goto L24;
                    // Targets inside this routine that are not listed above are rejected. For
                    // example, 0x020D2286 + 390 = 0x020D240C is the exclusive upper bound.
                    // Addresses below 0x020D2286 wrap to large unsigned values in the subtraction
                    // and fail the test.
                    if ((tmp_104 & ~1u) - 0x020D2286 < 390u) throw Recomp.JumpError(nameof(FUN_020D2284), 0x020D240A, tmp_104);
                    // R14 is saved first because IndirectJump may replace it.
                    uint tmp_105 = ctx.R14;
                    // These two calls are reached only when the target is neither the entry R14
                    // nor an address inside this routine.
                    Recomp.IndirectJump(ctx, tmp_104);
                    Recomp.TailJump(ctx, tmp_105, rtsTarget);
                }
                // CPSR bit 5 is set from bit 0 of the return address.
                ctx.WriteCPSR((((ctx.CPSR) & ~(0x20u)) | ((uint)((tmp_104) & 1u) << 5 )), 255);
            }
        }
    }
}
