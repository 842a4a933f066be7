/*
 * Two Thumb routines run on the shared RecompContext registers and emulated memory, following the
 * ARM calling convention: arguments arrive in R0 and R1, callee-saved registers are pushed on the
 * emulated stack at R13, and the result leaves in R0. FUN_0205CE78 calls a function pointer
 * reached through a chain of loads from 0x2121CF4, zeroes two halfwords at 0x219C078, and then
 * passes its own two arguments to FUN_0205CF14. FUN_0205CEA8 reserves a 160-byte stack area, runs
 * a chain of calls on it with a count clamped to 2048, and also ends by calling FUN_0205CF14,
 * whose result it returns. Both add instruction costs to Scheduler.Cycles as they go. Every call
 * site has a resume label so the body can be re-entered after Recomp unwinds.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
using static NTRModern.ARM9.Memory;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            // NOTE: Uses the Thumb instruction set
            public static void FUN_0205CE78(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205CE78);
                // Bit 0 is cleared so the address popped in the epilogue can be compared with this
                // one whatever its Thumb bit; a mismatch sends control through the jump handling
                // at the end.
                uint func__return_addr__ = ctx.R14 & 0xFFFFFFFEu; // Return address allowing interworking
                // Recovering from a Recomp.Exception (stack unwinding for setjmp/longjmp semantics):
                if (Recomp.HasPendingResume)
                {
                    // A pending resume at one of this function's call-return points jumps straight
                    // past the prologue and the cycle charges before it.
                    if (Recomp.TakePendingResume(0x0205CE8E)) goto resume_0205CE8E;
                    if (Recomp.TakePendingResume(0x0205CE9C)) goto resume_0205CE9C;
                }
                // Entry fetch cost is split at 0x0205CE80: 4 Thumb instructions are counted
                // against the block at 0x0205CE60 and 7 against the block at 0x0205CE80.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CE60, 4, thumb: true) + CPUTiming.FetchCycles(0x0205CE80, 7, thumb: true);
                Recomp.NoteBlock(ctx, 0x0205CE78);
                // Pending scheduler events are serviced once at block entry, before any register
                // or memory is touched, when the cycle count has reached the next event time.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0205CE78);
                // R4 is stored at the lowest address, R13-16, and R14 at R13-4; the epilogue reads
                // the words back in this same layout.
                uint r13_0205CE7C = ctx.R13;           // STMDB sp!, { r4, r5, r6, r14 }
                uint r13_0205CE7E = r13_0205CE7C - 16;
                Write32(r13_0205CE7E, ctx.R4);
                Write32(r13_0205CE7E + 4, ctx.R5);
                Write32(r13_0205CE7E + 8, ctx.R6);
                Write32(r13_0205CE7E + 12, ctx.R14);
                // The four-word burst is discounted by SequentialSaving; the epilogue makes the
                // matching call with false for its loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0205CE7E, 4, true);
                ctx.R13 = r13_0205CE7C - 16;           // STMDB sp!, { r4, r5, r6, r14 }
                // The incoming R0 and R1 are kept in R5 and R4 because R0 to R2 are overwritten
                // with the arguments for the indirect call below.
                ctx.R5 = ctx.R0;                       // MOV r5, r0
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CEA0);
                ctx.R0 = 34741492u;                    // LDR r0, =0x2121CF4
                uint _ = ctx.R1;                       // ADD r4, r1, #0
                uint __ = 0;
                uint r4_0205CE7E = _ + __;
                ctx.C = r4_0205CE7E < _; ctx.V = ((_ ^ r4_0205CE7E) & (__ ^ r4_0205CE7E)) >> 31 != 0;
                ctx.R4 = r4_0205CE7E;
                // Pointer chase: the word at 0x2121CF4+0x24, then the word at that address +0x14,
                // gives the object passed in R0. Its first word points to a table whose entry at
                // +0xC is the function called, with R1 = 0.
                ctx.R0 = Word(ctx.R0 + 36);            // LDR r0, [r0, #0x24]
                ctx.R1 = 0u;                           // MOV r1, #0
                ctx.R0 = Word(ctx.R0 + 20);            // LDR r0, [r0, #0x14]
                // R6 is set to 0 before the call so the value is still available for the two
                // halfword stores after it.
                uint _0205CE82 = 0u;                   // MOV r6, #0
                ctx.N = ((_0205CE82 >> 31) & 1) != 0; ctx.Z = _0205CE82 == 0;
                ctx.R6 = _0205CE82;
                ctx.R2 = Word(ctx.R0);                 // LDR r2, [r0, #0]
                ctx.R2 = Word(ctx.R2 + 12);            // LDR r2, [r2, #0xc]
                uint _0205CE86 = ctx.R2;               // BLX r2
                // The return point 0x0205CE8E carries bit 0 set, so the callee comes back in Thumb
                // state.
                ctx.R14 = 0x0205CE8F | 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(_0205CE86, (_0205CE86 & 1u) != 0u);
                ctx.R14 = 0x0205CE8F | 1u;
                // The target is resolved at run time from the loaded word, and bit 0 of that word
                // picked Thumb or ARM timing in JumpCycles just above.
                Recomp.LookupFunc(_0205CE86)(ctx);
                // While unwinding, this frame returns at once unless it is the frame being
                // resumed; in that case execution falls into the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CE8E)) return;
            resume_0205CE8E:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CE80, 7, thumb: true) + CPUTiming.ReadWordCycles(0x0205CEA4);
                ctx.R0 = 35242104u;                    // LDR r0, =0x219C078
                ctx.R1 = ctx.R4;                       // MOV r1, r4
                // Two halfwords at 0x219C078+8 and 0x219C078+0xE are cleared from R6.
                Write16(ctx.R0 + 8, (ushort)ctx.R6);   // STRH r6, [r0, #0x8]
                Write16(ctx.R0 + 14, (ushort)ctx.R6);  // STRH r6, [r0, #0xe]
                // R0 and R1 get back the caller's original first and second arguments.
                // FUN_0205CF14's R0 result is left untouched and becomes this function's return
                // value.
                uint _0205CE88 = ctx.R5;               // ADD r0, r5, #0
                uint __0205CE88 = 0u;
                uint r0_0205CE88 = _0205CE88 + __0205CE88;
                ctx.N = ((r0_0205CE88 >> 31) & 1) != 0; ctx.Z = r0_0205CE88 == 0;
                ctx.C = r0_0205CE88 < _0205CE88; ctx.V = ((_0205CE88 ^ r0_0205CE88) & (__0205CE88 ^ r0_0205CE88)) >> 31 != 0;
                ctx.R0 = r0_0205CE88;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CF14, thumb: true);
                ctx.R14 = 0x0205CE9D | 1u;
                Recomp.PushActiveCall(0x0205CE9C);
                Funcs.FUN_0205CF14(ctx);               // BL FUN_0205CF14
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CE9C)) return;
            resume_0205CE9C:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205CE80, 1, thumb: true);
                // The saved R14 goes into a local rather than R14 so it can be checked against the
                // entry return address before control leaves.
                uint r13_0205CE9A = ctx.R13;           // LDMIA sp!, { r4, r5, r6, r14 }
                uint r13_0205CE9A_ = r13_0205CE9A;
                ctx.R4 = Read32(r13_0205CE9A_);
                ctx.R5 = Read32(r13_0205CE9A_ + 4);
                ctx.R6 = Read32(r13_0205CE9A_ + 8);
                uint func__return_addr___ = Read32(r13_0205CE9A_ + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0205CE9A_, 4, false);
                ctx.R13 = r13_0205CE9A + 16;           // LDMIA sp!, { r4, r5, r6, r14 }
                Scheduler.Cycles += CPUTiming.JumpCycles(func__return_addr___, (func__return_addr___ & 1u) != 0u);
                if ((func__return_addr___ & 0xFFFFFFFEu) != func__return_addr__)
                {
                    // A popped address equal to the first call's return point re-enters the body
                    // at that label.
                    if ((func__return_addr___ & 0xFFFFFFFEu) == 0x0205CE8E) goto resume_0205CE8E;
                    // Any other address from 0x0205CE7A up to 0x0205CEA7 (46 bytes) raises a jump
                    // error. For example, 0x0205CE90 gives 0x16 and throws. The entry address
                    // 0x0205CE78 wraps to 0xFFFFFFFE and goes to IndirectJump instead.
                    if ((func__return_addr___ & 0xFFFFFFFEu) - 0x0205CE7A < 46) throw Recomp.JumpError("FUN_0205CE78", 0x0205CE9C, func__return_addr___);
                    // An address outside the function is executed through IndirectJump; TailJump
                    // then gets the R14 captured before that call and the entry return address.
                    uint rs1 = ctx.R14;
                    Recomp.IndirectJump(ctx, func__return_addr___);
                    Recomp.TailJump(ctx, rs1, func__return_addr__);
                }
                // 0xFFFFFFDF clears only CPSR bit 5, the Thumb state bit, which is then set from
                // bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((func__return_addr___ & 1u) << 5), 0xFF);
            }

            // NOTE: Uses the Thumb instruction set
            public static void FUN_0205CEA8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0205CEA8);
                uint func__return_addr__ = ctx.R14 & 0xFFFFFFFEu; // Return address allowing interworking
                // Recovering from a Recomp.Exception (stack unwinding for setjmp/longjmp semantics):
                if (Recomp.HasPendingResume)
                {
                    // Nine resume points: the return points of the eight calls, plus 0x0205CEDA,
                    // where the two paths of the count clamp join.
                    if (Recomp.TakePendingResume(0x0205CEBA)) goto resume_0205CEBA;
                    if (Recomp.TakePendingResume(0x0205CEC6)) goto resume_0205CEC6;
                    if (Recomp.TakePendingResume(0x0205CECC)) goto resume_0205CECC;
                    if (Recomp.TakePendingResume(0x0205CEDA)) goto resume_0205CEDA;
                    if (Recomp.TakePendingResume(0x0205CEE4)) goto resume_0205CEE4;
                    if (Recomp.TakePendingResume(0x0205CEEE)) goto resume_0205CEEE;
                    if (Recomp.TakePendingResume(0x0205CEF4)) goto resume_0205CEF4;
                    if (Recomp.TakePendingResume(0x0205CEFC)) goto resume_0205CEFC;
                    if (Recomp.TakePendingResume(0x0205CF04)) goto resume_0205CF04;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEA0, 9, thumb: true);
                Recomp.NoteBlock(ctx, 0x0205CEA8);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 0x0205CEA8);
                // R3 to R7 and R14 go to R13-24 through R13-4 in register order; the final POP
                // reads them back in that order and takes the saved R14 as the new PC.
                uint r13_0205CEAC = ctx.R13;           // STMDB sp!, { r3, r4, r5, r6, r7, r14 }
                uint r13_0205CEAE = r13_0205CEAC - 24;
                Write32(r13_0205CEAE, ctx.R3);
                Write32(r13_0205CEAE + 4, ctx.R4);
                Write32(r13_0205CEAE + 8, ctx.R5);
                Write32(r13_0205CEAE + 12, ctx.R6);
                Write32(r13_0205CEAE + 16, ctx.R7);
                Write32(r13_0205CEAE + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0205CEAE, 6, true);
                ctx.R13 = r13_0205CEAC - 24;           // STMDB sp!, { r3, r4, r5, r6, r7, r14 }
                // The 160 bytes below the saved registers begin at SP. That address is the first
                // argument of the five FUN_0202E calls, so the area must stay reserved until the
                // matching ADD before the POP.
                ctx.R13 = ctx.R13 - 160;               // SUB sp, sp, #0xa0
                // R5 = 2 << 10 = 2048. It is both the argument to FUN_02026C94 and the upper bound
                // in the clamp further down.
                ctx.R5 = 2u;                           // MOV r5, #2
                ctx.R5 = ctx.R5 << 10;                 // LSL r5, r5, #0xa
                // The first argument stays in R7 until the FUN_0205CF14 call. The second stays in
                // R6 until it indexes the halfword table.
                ctx.R7 = ctx.R0;                       // MOV r7, r0
                ctx.R0 = ctx.R5;                       // MOV r0, r5
                uint _ = ctx.R1;                       // ADD r6, r1, #0
                uint __ = 0;
                uint r6_0205CED8 = _ + __;
                ctx.N = ((r6_0205CED8 >> 31) & 1) != 0; ctx.Z = r6_0205CED8 == 0;
                ctx.C = r6_0205CED8 < _; ctx.V = ((_ ^ r6_0205CED8) & (__ ^ r6_0205CED8)) >> 31 != 0;
                ctx.R6 = r6_0205CED8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026C94, thumb: true);
                ctx.R14 = 0x0205CEBB | 1u;             // BL FUN_02026C94
                Recomp.PushActiveCall(0x0205CEBA);
                Funcs.FUN_02026C94(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CEBA)) return;
            resume_0205CEBA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEA0, 3, thumb: true) + CPUTiming.FetchCycles(0x0205CEC0, 3, thumb: true);
                // R4 keeps FUN_02026C94's result to the end: it is the second argument of
                // FUN_0202E19C and FUN_0205CF14, and the only argument of FUN_02026CE8.
                uint _0205CECA = ctx.R0;               // ADD r4, r0, #0
                uint __0205CECA = 0u;
                uint r4_0205CECA = _0205CECA + __0205CECA;
                ctx.C = r4_0205CECA < _0205CECA; ctx.V = ((_0205CECA ^ r4_0205CECA) & (__0205CECA ^ r4_0205CECA)) >> 31 != 0;
                ctx.R4 = r4_0205CECA;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CF0C);
                // FUN_0202E01C is called with the stack area, the constant 0x20FF9F6 and 0.
                ctx.R1 = 34601462u;                    // LDR r1, =0x20FF9F6
                ctx.R0 = ctx.R13;                      // MOV r0, sp
                uint _0205CEEE = 0u;                   // MOV r2, #0
                ctx.N = ((_0205CEEE >> 31) & 1) != 0; ctx.Z = _0205CEEE == 0;
                ctx.R2 = _0205CEEE;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, thumb: true);
                ctx.R14 = 0x0205CEC7 | 1u;             // BL FUN_0202E01C
                Recomp.PushActiveCall(0x0205CEC6);
                Funcs.FUN_0202E01C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CEC6)) return;
            resume_0205CEC6:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEC0, 3, thumb: true);
                // FUN_0202E0AC gets only the stack area; its R0 result is the value reduced by the
                // table entry below.
                ctx.R0 = ctx.R13;                      // ADD r0, sp, #0
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E0AC, thumb: true);
                ctx.R14 = 0x0205CECD | 1u;             // BL FUN_0202E0AC
                Recomp.PushActiveCall(0x0205CECC);
                Funcs.FUN_0202E0AC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CECC)) return;
            resume_0205CECC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEC0, 6, thumb: true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205CF10);
                // R6 is doubled into a byte offset into the halfword table at 0x20E6A50, so entry
                // n sits at 0x20E6A50 + 2n; for example, R6 = 3 reads 0x20E6A56. The zero-extended
                // entry stays in R1 through the FUN_0202E178 call.
                ctx.R1 = 34499152u;                    // LDR r1, =0x20E6A50
                ctx.R2 = ctx.R6 << 1;                  // LSL r2, r6, #0x1
                ctx.R1 = Halfword(ctx.R1 + ctx.R2);    // LDRH r1, [r1, r2]
                ctx.R0 = ctx.R0 - ctx.R1;              // SUB r0, r0, r1
                // Signed compare against 2048. BGT keeps R5 at 2048, and otherwise R5 takes the
                // difference, so R5 = min(difference, 2048). For example, 3000 - 100 = 2900 gives
                // 2048, and 500 - 100 = 400 gives 400. A negative difference such as -4 also takes
                // the BLE path, so R5 becomes 0xFFFFFFFC.
                uint _0205CED4 = ctx.R0;               // CMP r0, r5
                uint __0205CED4 = ctx.R5;
                uint r0_0205CED4 = _0205CED4 - __0205CED4;
                ctx.N = ((r0_0205CED4 >> 31) & 1) != 0; ctx.Z = r0_0205CED4 == 0;
                ctx.V = ((_0205CED4 ^ __0205CED4) & (_0205CED4 ^ r0_0205CED4)) >> 31 != 0;
                if (!(ctx.Z) && (ctx.N == ctx.V))
                { // bgt
                    // The taken branch only adds its jump cost, because R5 already holds 2048.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CEDA, thumb: true);
                }
                else
                { // ble
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEC0, 1, thumb: true);
                    ctx.R5 = ctx.R0;                   // MOV r5, r0
                }
            // Join point of both clamp paths, also reached from a pending resume or from the
            // popped-PC check in the epilogue.
            resume_0205CEDA:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEC0, 3, thumb: true) + CPUTiming.FetchCycles(0x0205CEE0, 2, thumb: true);
                // R6 is reused to hold the stack area address; the table index it held is not
                // needed again.
                ctx.R6 = ctx.R13;                      // ADD r6, sp, #0
                uint _0205CEC4 = ctx.R6;               // ADD r0, r6, #0
                uint __0205CEC4 = 0u;
                uint r0_0205CEC4 = _0205CEC4 + __0205CEC4;
                ctx.C = r0_0205CEC4 < _0205CEC4; ctx.V = ((_0205CEC4 ^ r0_0205CEC4) & (__0205CEC4 ^ r0_0205CEC4)) >> 31 != 0;
                ctx.R0 = r0_0205CEC4;
                // FUN_0202E178 receives the stack area, the table entry still in R1, and 0.
                uint _0205CECE = 0u;                   // MOV r2, #0x0
                ctx.N = ((_0205CECE >> 31) & 1) != 0; ctx.Z = _0205CECE == 0;
                ctx.R2 = _0205CECE;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E178, thumb: true);
                ctx.R14 = 0x0205CEE5 | 1u;             // BL FUN_0202E178
                Recomp.PushActiveCall(0x0205CEE4);
                Funcs.FUN_0202E178(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CEE4)) return;
            resume_0205CEE4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEE0, 5, thumb: true);
                // FUN_0202E19C gets the stack area, the FUN_02026C94 result in R4, and the clamped
                // count in R5.
                ctx.R0 = ctx.R6;                       // ADD r0, r6, #0
                ctx.R1 = ctx.R4;                       // ADD r1, r4, #0
                uint _0205CEE8 = ctx.R5;               // ADD r2, r5, #0x0
                uint __0205CEE8 = 0u;
                uint r2_0205CEE8 = _0205CEE8 + __0205CEE8;
                ctx.N = ((r2_0205CEE8 >> 31) & 1) != 0; ctx.Z = r2_0205CEE8 == 0;
                ctx.C = r2_0205CEE8 < _0205CEE8; ctx.V = ((_0205CEE8 ^ r2_0205CEE8) & (__0205CEE8 ^ r2_0205CEE8)) >> 31 != 0;
                ctx.R2 = r2_0205CEE8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E19C, thumb: true);
                ctx.R14 = 0x0205CEEF | 1u;             // BL FUN_0202E19C
                Recomp.PushActiveCall(0x0205CEEE);
                Funcs.FUN_0202E19C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CEEE)) return;
            resume_0205CEEE:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEE0, 3, thumb: true);
                uint _0205CEF0 = ctx.R6;               // ADD r0, r6, #0
                uint __0205CEF0 = 0u;
                uint r0_0205CEF0 = _0205CEF0 + __0205CEF0;
                ctx.N = ((r0_0205CEF0 >> 31) & 1) != 0; ctx.Z = r0_0205CEF0 == 0;
                ctx.C = r0_0205CEF0 < _0205CEF0; ctx.V = ((_0205CEF0 ^ r0_0205CEF0) & (__0205CEF0 ^ r0_0205CEF0)) >> 31 != 0;
                ctx.R0 = r0_0205CEF0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, thumb: true);
                ctx.R14 = 0x0205CEF5 | 1u;             // BL FUN_0202E040
                Recomp.PushActiveCall(0x0205CEF4);
                // FUN_0202E040 gets only the stack area; this is the last use of the area.
                Funcs.FUN_0202E040(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CEF4)) return;
            resume_0205CEF4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEE0, 4, thumb: true);
                // FUN_0205CF14 gets this function's original first argument and the R4 value.
                ctx.R0 = ctx.R7;                       // MOV r0, r7
                uint _0205CEFA = ctx.R4;               // ADD r1, r4, #0
                uint __0205CEFA = 0u;
                uint r1_0205CEFA = _0205CEFA + __0205CEFA;
                ctx.N = ((r1_0205CEFA >> 31) & 1) != 0; ctx.Z = r1_0205CEFA == 0;
                ctx.C = r1_0205CEFA < _0205CEFA; ctx.V = ((_0205CEFA ^ r1_0205CEFA) & (__0205CEFA ^ r1_0205CEFA)) >> 31 != 0;
                ctx.R1 = r1_0205CEFA;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CF14, thumb: true);
                ctx.R14 = 0x0205CEFD | 1u;             // BL FUN_0205CF14
                Recomp.PushActiveCall(0x0205CEFC);
                Funcs.FUN_0205CF14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CEFC)) return;
            resume_0205CEFC:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205CEE0, 2, thumb: true) + CPUTiming.FetchCycles(0x0205CF00, 2, thumb: true);
                // The result is kept in R5 because R0 is overwritten with the argument for
                // FUN_02026CE8; R5 becomes the return value.
                ctx.R5 = ctx.R0;                       // MOV r5, r0
                uint _0205CF00 = ctx.R4;               // ADD r0, r4, #0
                uint __0205CF00 = 0u;
                uint r0_0205CF00 = _0205CF00 + __0205CF00;
                ctx.N = ((r0_0205CF00 >> 31) & 1) != 0; ctx.Z = r0_0205CF00 == 0;
                ctx.C = r0_0205CF00 < _0205CF00; ctx.V = ((_0205CF00 ^ r0_0205CF00) & (__0205CF00 ^ r0_0205CF00)) >> 31 != 0;
                ctx.R0 = r0_0205CF00;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, thumb: true);
                ctx.R14 = 0x0205CF05 | 1u;
                Recomp.PushActiveCall(0x0205CF04);
                // The R4 value from FUN_02026C94 is handed to FUN_02026CE8 here and not used
                // again.
                Funcs.FUN_02026CE8(ctx);               // BL FUN_02026CE8
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205CF04)) return;
            resume_0205CF04:;
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205CF00, 3, thumb: true);
                uint r0_0205CF02 = ctx.R5;             // ADD r0, r5, #0
                uint __0205CF02 = 0u;
                uint r0_0205CF02_ = r0_0205CF02 + __0205CF02;
                ctx.N = ((r0_0205CF02_ >> 31) & 1) != 0; ctx.Z = r0_0205CF02_ == 0;
                ctx.C = r0_0205CF02_ < r0_0205CF02; ctx.V = ((r0_0205CF02 ^ r0_0205CF02_) & (__0205CF02 ^ r0_0205CF02_)) >> 31 != 0;
                ctx.R0 = r0_0205CF02_;                 // ADD r0, r5, #0
                // The 160-byte area is released first so R13 points at the saved registers when
                // the POP reads them.
                ctx.R13 = ctx.R13 + 160;               // ADD sp, sp, #0xa0
                uint r13_0205CF0C = ctx.R13;           // POP { r3 - r7, r15 }
                uint r13_0205CF0C_ = r13_0205CF0C;
                ctx.R3 = Read32(r13_0205CF0C_);
                ctx.R4 = Read32(r13_0205CF0C_ + 4);
                ctx.R5 = Read32(r13_0205CF0C_ + 8);
                ctx.R6 = Read32(r13_0205CF0C_ + 12);
                ctx.R7 = Read32(r13_0205CF0C_ + 16);
                // The saved R14 becomes the new PC; it is held in a local so it can be compared
                // with the entry return address.
                uint pc_0205CF0C = Read32(r13_0205CF0C_ + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_0205CF0C_, 6, false);
                ctx.R13 = r13_0205CF0C + 24;           // POP { r3 - r7, r15 }
                Scheduler.Cycles += CPUTiming.JumpCycles(pc_0205CF0C, (pc_0205CF0C & 1u) != 0u);
                if ((pc_0205CF0C & 0xFFFFFFFEu) != func__return_addr__)
                {
                    // Among addresses inside the function, only 0x0205CEDA re-enters the body.
                    if ((pc_0205CF0C & 0xFFFFFFFEu) == 0x0205CEDA) goto resume_0205CEDA;
                    // 0x0205CEAA + 106 = 0x0205CF14, so any other address up to just before
                    // FUN_0205CF14 throws, reported against 0x0205CF08. The entry address
                    // 0x0205CEA8 wraps to 0xFFFFFFFE and goes to IndirectJump instead.
                    if ((pc_0205CF0C & 0xFFFFFFFEu) - 0x0205CEAA < 106) throw Recomp.JumpError("FUN_0205CEA8", 0x0205CF08, pc_0205CF0C);
                    uint rs1 = ctx.R14;
                    Recomp.IndirectJump(ctx, pc_0205CF0C);
                    Recomp.TailJump(ctx, rs1, func__return_addr__);
                }
                // As in FUN_0205CE78, the Thumb state bit is taken from bit 0 of the popped PC.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((pc_0205CF0C & 1u) << 5), 0xFF);
            }
        }
    }
}
