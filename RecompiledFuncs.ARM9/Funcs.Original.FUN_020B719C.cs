/*
 * Runs one ARM9 Thumb routine against the shared RecompContext. It takes an object pointer in R0,
 * fills several of that object's fields, and builds two helper objects with FUN_02026998; their
 * pointers end up at offsets 20 and 24 of the object. Each helper gets a fixed word at offset 0
 * and a value at offset 4. That value comes from one of three 160-byte stack buffers, chosen by an
 * address-range test and by FUN_02026E10. FUN_0201B5A4 or FUN_0201B5D4 then checks the helper.
 * Registers, flags and memory are shared with every callee through ctx and Memory, and
 * Scheduler.Cycles is charged for each fetch, literal load and branch.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9;
public static partial class Funcs { public static partial class Original {
    /// <summary>
    /// Reads its argument from ctx.R0 and returns toward the address in ctx.R14. R4, R5 and R6 are
    /// pushed at entry and popped in the epilogue, and the code relies on R4, R5 and R6 holding
    /// their values across every call it makes.
    /// </summary>
    public static void FUN_020B719C(RecompContext ctx) {
        Recomp.NoteEntry(0x020B719Cu);
        // This is the entry return address with its Thumb bit cleared. The epilogue compares the
        // popped return address against it to tell an ordinary return from one that must be
        // redirected.
        uint r14_30 = ctx.R14 & 0xFFFFFFFEu;
        // When a resume is pending, each address is offered in turn, and the first one that
        // TakePendingResume accepts jumps to the label of the same address, skipping the prologue.
        // Most of these are the return points recorded at the calls below; the others are branch
        // targets inside the routine. If none is accepted, execution falls through to the normal
        // entry.
        if (Recomp.HasPendingResume) {
            if (Recomp.TakePendingResume(0x020B71A8u)) goto L_0x020B71A8;
            if (Recomp.TakePendingResume(0x020B71B2u)) goto L_0x020B71B2;
            if (Recomp.TakePendingResume(0x020B71C4u)) goto L_0x020B71C4;
            if (Recomp.TakePendingResume(0x020B71CAu)) goto L_0x020B71CA;
            if (Recomp.TakePendingResume(0x020B71D2u)) goto L_0x020B71D2;
            if (Recomp.TakePendingResume(0x020B71D8u)) goto L_0x020B71D8;
            if (Recomp.TakePendingResume(0x020B71F4u)) goto L_0x020B71F4;
            if (Recomp.TakePendingResume(0x020B720Au)) goto L_0x020B720A;
            if (Recomp.TakePendingResume(0x020B721Cu)) goto L_0x020B721C;
            if (Recomp.TakePendingResume(0x020B7226u)) goto L_0x020B7226;
            if (Recomp.TakePendingResume(0x020B722Eu)) goto L_0x020B722E;
            if (Recomp.TakePendingResume(0x020B7230u)) goto L_0x020B7230;
            if (Recomp.TakePendingResume(0x020B723Eu)) goto L_0x020B723E;
            if (Recomp.TakePendingResume(0x020B7246u)) goto L_0x020B7246;
            if (Recomp.TakePendingResume(0x020B724Eu)) goto L_0x020B724E;
            if (Recomp.TakePendingResume(0x020B7250u)) goto L_0x020B7250;
            if (Recomp.TakePendingResume(0x020B725Eu)) goto L_0x020B725E;
            if (Recomp.TakePendingResume(0x020B7268u)) goto L_0x020B7268;
            if (Recomp.TakePendingResume(0x020B7270u)) goto L_0x020B7270;
            if (Recomp.TakePendingResume(0x020B727Au)) goto L_0x020B727A;
            if (Recomp.TakePendingResume(0x020B7284u)) goto L_0x020B7284;
            if (Recomp.TakePendingResume(0x020B728Cu)) goto L_0x020B728C;
            if (Recomp.TakePendingResume(0x020B7296u)) goto L_0x020B7296;
            if (Recomp.TakePendingResume(0x020B729Cu)) goto L_0x020B729C;
            if (Recomp.TakePendingResume(0x020B72B8u)) goto L_0x020B72B8;
            if (Recomp.TakePendingResume(0x020B72CEu)) goto L_0x020B72CE;
            if (Recomp.TakePendingResume(0x020B72E0u)) goto L_0x020B72E0;
            if (Recomp.TakePendingResume(0x020B72EAu)) goto L_0x020B72EA;
            if (Recomp.TakePendingResume(0x020B72F2u)) goto L_0x020B72F2;
            if (Recomp.TakePendingResume(0x020B72F4u)) goto L_0x020B72F4;
            if (Recomp.TakePendingResume(0x020B7302u)) goto L_0x020B7302;
            if (Recomp.TakePendingResume(0x020B730Au)) goto L_0x020B730A;
            if (Recomp.TakePendingResume(0x020B7312u)) goto L_0x020B7312;
            if (Recomp.TakePendingResume(0x020B7314u)) goto L_0x020B7314;
            if (Recomp.TakePendingResume(0x020B7322u)) goto L_0x020B7322;
            if (Recomp.TakePendingResume(0x020B732Cu)) goto L_0x020B732C;
            if (Recomp.TakePendingResume(0x020B7334u)) goto L_0x020B7334;
            if (Recomp.TakePendingResume(0x020B733Eu)) goto L_0x020B733E;
            if (Recomp.TakePendingResume(0x020B7348u)) goto L_0x020B7348;
            if (Recomp.TakePendingResume(0x020B7350u)) goto L_0x020B7350;
        }
        // Fetch time for the first block is charged before any work is done. HandleEvents runs
        // only when the running cycle total has reached Scheduler.NextEvent, so pending events are
        // serviced here once on entry and not again inside the routine.
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7180u, 2, true) + CPUTiming.FetchCycles(0x020B71A0u, 4, true);
        Recomp.NoteBlock(ctx, 0x020B719Cu);
        if (Scheduler.Cycles >= Scheduler.NextEvent) {
            Recomp.HandleEvents(ctx, 0x020B719Cu);
        }
        // Builds a 16-byte frame holding R4, R5, R6 and R14, lowest register at the lowest
        // address. This is the same order the epilogue reads them back.
        uint r13_342 = ctx.R13;
        uint r13_434 = r13_342 - 16u;
        Memory.Write32(r13_434, ctx.R4);
        Memory.Write32(r13_434 + 4u, ctx.R5);
        Memory.Write32(r13_434 + 8u, ctx.R6);
        Memory.Write32(r13_434 + 12u, ctx.R14);
        // The four-word store burst is accounted by subtracting SequentialSaving for a run
        // starting at the new stack top. The epilogue makes the same call with false for the
        // matching loads.
        Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_434, 4, true);
        ctx.R13 = r13_342 - 16u;
        // Reserves 508 + 452 = 960 more bytes. That space holds six 160-byte buffers at SP+0, 160,
        // 320, 480, 640 and 800 (800 + 160 = 960), and each helper object uses exactly one of
        // them.
        ctx.R13 = ctx.R13 - 508u;
        ctx.R13 = ctx.R13 - 452u;
        // Adding zero mirrors a flag-setting register move: N and Z follow the value, while C and
        // V always come out false because r + 0 is never below r and the overflow mask is zero. R5
        // keeps the incoming object pointer for the rest of the routine.
        uint r0_16 = ctx.R0 + 0u;
        ctx.N = (int)r0_16 < 0;
        ctx.Z = r0_16 == 0u;
        ctx.C = r0_16 < ctx.R0;
        ctx.V = (int)((ctx.R0 ^ r0_16) & ((0u) ^ r0_16)) < 0;
        ctx.R5 = r0_16;
        // Every call follows one pattern. The branch is charged, R14 gets the return address with
        // bit 0 set for Thumb, the site is recorded with PushActiveCall, the callee runs, and the
        // record is popped. If the callee left an unwind in progress and TryResumeAt does not
        // accept this site, the routine returns at once and none of the later steps run.
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D09B4u, true);
        ctx.R14 = 0x020B71A9u;
        Recomp.PushActiveCall(0x020B71A8u);
        Funcs.FUN_020D09B4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B71A8u)) return;
        L_0x020B71A8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71A0u, 5, true);
        // Whatever FUN_020D09B4 returned is kept at offset 12 of the R5 object.
        Memory.Write32(ctx.R5 + 12u, ctx.R0);
        // The literal-pool read is charged as a word load, but the constant is placed directly in
        // R1. FUN_020D0730 therefore gets the object in R0 and that constant in R1.
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7358u);
        ctx.R1 = 0x020F7E44u;
        uint r0_83 = ctx.R5 + 0u;
        ctx.N = (int)r0_83 < 0;
        ctx.Z = r0_83 == 0u;
        ctx.C = r0_83 < ctx.R5;
        ctx.V = (int)((ctx.R5 ^ r0_83) & ((0u) ^ r0_83)) < 0;
        ctx.R0 = r0_83;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0730u, true);
        ctx.R14 = 0x020B71B3u;
        Recomp.PushActiveCall(0x020B71B2u);
        Funcs.FUN_020D0730(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B71B2u)) return;
        L_0x020B71B2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71A0u, 7, true) + CPUTiming.FetchCycles(0x020B71C0u, 2, true);
        // Inverting 0 gives 0xFFFFFFFF, and its low 16 bits, 0xFFFF, are written to both halfwords
        // at offsets 16 and 18.
        ctx.R0 = 0u;
        ctx.R0 = ~ctx.R0;
        Memory.Write16(ctx.R5 + 16u, (ushort)ctx.R0);
        Memory.Write16(ctx.R5 + 18u, (ushort)ctx.R0);
        // Only C and V are taken from the move of R5 into R0. N and Z are set afterwards by the
        // move of 21 into R4, the later of the two flag-setting instructions.
        uint r0_99 = ctx.R5 + 0u;
        ctx.C = r0_99 < ctx.R5;
        ctx.V = (int)((ctx.R5 ^ r0_99) & ((0u) ^ r0_99)) < 0;
        ctx.R0 = r0_99;
        // R4 is loaded with 21 before the calls so that it can afterwards be turned into the
        // argument for FUN_02026998.
        ctx.R1 = 0x00000015u;
        uint r1_68 = 0x00000015u;
        ctx.N = (int)r1_68 < 0;
        ctx.Z = r1_68 == 0u;
        ctx.R4 = r1_68;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918u, true);
        ctx.R14 = 0x020B71C5u;
        Recomp.PushActiveCall(0x020B71C4u);
        Funcs.FUN_020D0918(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B71C4u)) return;
        L_0x020B71C4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71C0u, 3, true);
        // This is an indirect call through the pointer that FUN_020D0918 left in R0. The first
        // word of that object gives a base, the word at base + 8 is the target, and R0 still holds
        // the same pointer when LookupFunc runs it.
        ctx.R1 = Loads.Word(ctx.R0);
        ctx.R1 = Loads.Word(ctx.R1 + 8u);
        uint r1_84 = ctx.R1;
        ctx.R14 = 0x020B71CBu;
        Scheduler.Cycles += CPUTiming.JumpCycles(r1_84, (r1_84 & 1u) != 0u);
        ctx.R14 = 0x020B71CBu;
        Recomp.LookupFunc(r1_84)(ctx);
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B71CAu)) return;
        L_0x020B71CA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71C0u, 4, true);
        // 21 - 0x21 = 21 - 33 = -12, so FUN_02026998 receives 0xFFFFFFF4. The second helper at
        // 0x020B728C passes the same value, built there as ~11.
        ctx.R4 = ctx.R4 - 0x00000021u;
        uint r4_134 = ctx.R4 + 0u;
        ctx.N = (int)r4_134 < 0;
        ctx.Z = r4_134 == 0u;
        ctx.C = r4_134 < ctx.R4;
        ctx.V = (int)((ctx.R4 ^ r4_134) & ((0u) ^ r4_134)) < 0;
        ctx.R0 = r4_134;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
        ctx.R14 = 0x020B71D3u;
        Recomp.PushActiveCall(0x020B71D2u);
        Funcs.FUN_02026998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B71D2u)) return;
        L_0x020B71D2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71C0u, 3, true);
        // R4 keeps the result of FUN_02026998, and the same value is passed on to FUN_02026E04 in
        // R0.
        uint r0_165 = ctx.R0 + 0u;
        ctx.N = (int)r0_165 < 0;
        ctx.Z = r0_165 == 0u;
        ctx.C = r0_165 < ctx.R0;
        ctx.V = (int)((ctx.R0 ^ r0_165) & ((0u) ^ r0_165)) < 0;
        ctx.R4 = r0_165;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
        ctx.R14 = 0x020B71D9u;
        Recomp.PushActiveCall(0x020B71D8u);
        Funcs.FUN_02026E04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B71D8u)) return;
        L_0x020B71D8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71C0u, 4, true) + CPUTiming.FetchCycles(0x020B71E0u, 2, true);
        // FUN_02026E04's result in R0 gets 12 at offset 0 and 1 at offset 4. These writes come
        // before the zero test on R4, so they happen even when FUN_02026998 returned zero.
        ctx.R1 = 12u;
        Memory.Write32(ctx.R0, ctx.R1);
        ctx.R1 = 1u;
        Memory.Write32(ctx.R0 + 4u, ctx.R1);
        // This compares R4 with zero, and C always comes out set because every unsigned value is
        // >= 0. A zero R4 skips all setup and goes to 0x020B728C, which stores that zero at offset
        // 20 of the R5 object.
        uint r4_190 = ctx.R4;
        uint r4_200 = r4_190 - 0u;
        ctx.Z = r4_200 == 0u;
        ctx.C = r4_190 >= 0u;
        ctx.V = (int)((r4_190 ^ 0u) & (r4_190 ^ r4_200)) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B728Cu, true);
            goto L_0x020B728C;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71E0u, 6, true);
        // The new object gets zero at offsets 4 and 8 and the constant 0x020FABAC at offset 0.
        // Offset 4 is overwritten below by whichever buffer path runs.
        uint r0_220 = 0x00000000u;
        ctx.N = (int)r0_220 < 0;
        ctx.Z = r0_220 == 0u;
        ctx.R0 = r0_220;
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B735Cu);
        ctx.R1 = 0x020FABACu;
        Memory.Write32(ctx.R4 + 8u, ctx.R0);
        Memory.Write32(ctx.R4, ctx.R1);
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B71F4u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71E0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x020B71F5u;
            Recomp.PushActiveCall(0x020B71F4u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B71F4u)) return;
        }
        L_0x020B71F4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71E0u, 4, true);
        // 2 << 24 = 0x02000000. Only C is computed here, and C clear means R4 lies below that
        // value, which sends the object to the 0x020B7250 path.
        ctx.R0 = 2u;
        ctx.R0 = ctx.R0 << 24;
        uint r4_246 = ctx.R4;
        uint r0_260 = ctx.R0;
        ctx.C = r4_246 >= r0_260;
        if (!ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7250u, true);
            goto L_0x020B7250;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B71E0u, 2, true) + CPUTiming.FetchCycles(0x020B7200u, 2, true);
        // 9 << 22 = 0x02400000. C set with Z clear means R4 lies strictly above it, which also
        // goes to 0x020B7250. For example, R4 = 0x02400000 gives Z set and continues, while
        // 0x02400004 jumps, so only 0x02000000 <= R4 <= 0x02400000 reaches FUN_02026E10.
        ctx.R0 = 9u;
        ctx.R0 = ctx.R0 << 22;
        uint r4_270 = ctx.R4;
        uint r0_284 = ctx.R0;
        uint r0_288 = r4_270 - r0_284;
        ctx.Z = r0_288 == 0u;
        ctx.C = r4_270 >= r0_284;
        if (ctx.C && !ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7250u, true);
            goto L_0x020B7250;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7200u, 3, true);
        // FUN_02026E10 is given the object pointer. A zero result picks 0x020B7230 (buffer SP+640,
        // R1 = 1); any other result stays here (buffer SP+800, R1 = 0xFFFFFFFF).
        uint r4_294 = ctx.R4;
        uint r0_312 = r4_294 + 0u;
        ctx.N = (int)r0_312 < 0;
        ctx.Z = r0_312 == 0u;
        ctx.C = r0_312 < r4_294;
        ctx.V = (int)((r4_294 ^ r0_312) & ((0u) ^ r0_312)) < 0;
        ctx.R0 = r0_312;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E10u, true);
        ctx.R14 = 0x020B720Bu;
        Recomp.PushActiveCall(0x020B720Au);
        Funcs.FUN_02026E10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B720Au)) return;
        L_0x020B720A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7200u, 2, true);
        uint r0_338 = ctx.R0;
        ctx.Z = r0_338 == 0u;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7230u, true);
            goto L_0x020B7230;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7200u, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7360u);
        // All three buffer paths run the same sequence on their own 160-byte buffer kept in R6.
        // First FUN_0202E01C runs with R0 = buffer, R1 = 0x0210B8BC and R2 = the word read from
        // 0x020FAB4C. Next FUN_0202DD10 runs with R0 = buffer and a path-specific R1, and its
        // result goes to offset 4. Last, FUN_0202E040 runs with the buffer.
        ctx.R2 = 0x020FAB4Cu;
        ctx.R6 = ctx.R13 + 800u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7364u);
        ctx.R1 = 0x0210B8BCu;
        // R2 receives the word currently stored at 0x020FAB4C, read at run time, not the address
        // itself.
        ctx.R2 = Loads.Word(ctx.R2);
        uint r6_140 = ctx.R6;
        uint r6_149 = r6_140 + 0u;
        ctx.N = (int)r6_149 < 0;
        ctx.Z = r6_149 == 0u;
        ctx.C = r6_149 < r6_140;
        ctx.V = (int)((r6_140 ^ r6_149) & ((0u) ^ r6_149)) < 0;
        ctx.R0 = r6_149;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01Cu, true);
        ctx.R14 = 0x020B721Du;
        Recomp.PushActiveCall(0x020B721Cu);
        Funcs.FUN_0202E01C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B721Cu)) return;
        L_0x020B721C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7200u, 2, true) + CPUTiming.FetchCycles(0x020B7220u, 3, true);
        // R1 = ~0 = 0xFFFFFFFF is the second argument to FUN_0202DD10 on this path. The
        // out-of-range path passes the same value, and the 0x020B7230 path passes 1.
        ctx.R1 = 0u;
        uint r6_189 = ctx.R6;
        uint r6_198 = r6_189 + 0u;
        ctx.C = r6_198 < r6_189;
        ctx.V = (int)((r6_189 ^ r6_198) & ((0u) ^ r6_198)) < 0;
        ctx.R0 = r6_198;
        uint r1_72 = ~ctx.R1;
        ctx.N = (int)r1_72 < 0;
        ctx.Z = r1_72 == 0u;
        ctx.R1 = r1_72;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10u, true);
        ctx.R14 = 0x020B7227u;
        Recomp.PushActiveCall(0x020B7226u);
        Funcs.FUN_0202DD10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7226u)) return;
        L_0x020B7226:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7220u, 4, true);
        // The FUN_0202DD10 result becomes the word at offset 4 of the object, which the check at
        // 0x020B7270 reads back.
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        uint r6_232 = ctx.R6;
        uint r6_241 = r6_232 + 0u;
        ctx.N = (int)r6_241 < 0;
        ctx.Z = r6_241 == 0u;
        ctx.C = r6_241 < r6_232;
        ctx.V = (int)((r6_232 ^ r6_241) & ((0u) ^ r6_241)) < 0;
        ctx.R0 = r6_241;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, true);
        ctx.R14 = 0x020B722Fu;
        Recomp.PushActiveCall(0x020B722Eu);
        Funcs.FUN_0202E040(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B722Eu)) return;
        L_0x020B722E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7220u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7270u, true);
        goto L_0x020B7270;
        L_0x020B7230:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7220u, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7360u);
        ctx.R2 = 0x020FAB4Cu;
        // The buffer at SP+640 is used when FUN_02026E10 returned zero.
        ctx.R6 = ctx.R13 + 640u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7364u);
        ctx.R1 = 0x0210B8BCu;
        ctx.R2 = Loads.Word(ctx.R2);
        uint r6_296 = ctx.R6;
        uint r6_305 = r6_296 + 0u;
        ctx.N = (int)r6_305 < 0;
        ctx.Z = r6_305 == 0u;
        ctx.C = r6_305 < r6_296;
        ctx.V = (int)((r6_296 ^ r6_305) & ((0u) ^ r6_305)) < 0;
        ctx.R0 = r6_305;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01Cu, true);
        ctx.R14 = 0x020B723Fu;
        Recomp.PushActiveCall(0x020B723Eu);
        Funcs.FUN_0202E01C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B723Eu)) return;
        L_0x020B723E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7220u, 1, true) + CPUTiming.FetchCycles(0x020B7240u, 3, true);
        uint r6_338 = ctx.R6;
        uint r6_347 = r6_338 + 0u;
        ctx.C = r6_347 < r6_338;
        ctx.V = (int)((r6_338 ^ r6_347) & ((0u) ^ r6_347)) < 0;
        ctx.R0 = r6_347;
        // R1 = 1 on this path, against 0xFFFFFFFF on the other two.
        uint r1_105 = 1u;
        ctx.N = (int)r1_105 < 0;
        ctx.Z = r1_105 == 0u;
        ctx.R1 = r1_105;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10u, true);
        ctx.R14 = 0x020B7247u;
        Recomp.PushActiveCall(0x020B7246u);
        Funcs.FUN_0202DD10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7246u)) return;
        L_0x020B7246:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7240u, 4, true);
        // As on the other paths, offset 4 receives the FUN_0202DD10 result before the buffer is
        // handed to FUN_0202E040.
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        uint r6_379 = ctx.R6;
        uint r6_388 = r6_379 + 0u;
        ctx.N = (int)r6_388 < 0;
        ctx.Z = r6_388 == 0u;
        ctx.C = r6_388 < r6_379;
        ctx.V = (int)((r6_379 ^ r6_388) & ((0u) ^ r6_388)) < 0;
        ctx.R0 = r6_388;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, true);
        ctx.R14 = 0x020B724Fu;
        Recomp.PushActiveCall(0x020B724Eu);
        Funcs.FUN_0202E040(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B724Eu)) return;
        L_0x020B724E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7240u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7270u, true);
        goto L_0x020B7270;
        L_0x020B7250:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7240u, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7360u);
        ctx.R2 = 0x020FAB4Cu;
        // The buffer at SP+480 is used for objects whose address falls outside
        // 0x02000000..0x02400000.
        ctx.R6 = ctx.R13 + 480u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7364u);
        ctx.R1 = 0x0210B8BCu;
        ctx.R2 = Loads.Word(ctx.R2);
        uint r6_428 = ctx.R6;
        uint r6_437 = r6_428 + 0u;
        ctx.N = (int)r6_437 < 0;
        ctx.Z = r6_437 == 0u;
        ctx.C = r6_437 < r6_428;
        ctx.V = (int)((r6_428 ^ r6_437) & ((0u) ^ r6_437)) < 0;
        ctx.R0 = r6_437;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01Cu, true);
        ctx.R14 = 0x020B725Fu;
        Recomp.PushActiveCall(0x020B725Eu);
        Funcs.FUN_0202E01C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B725Eu)) return;
        L_0x020B725E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7240u, 1, true) + CPUTiming.FetchCycles(0x020B7260u, 4, true);
        ctx.R1 = 0u;
        uint r6_468 = ctx.R6;
        uint r6_477 = r6_468 + 0u;
        ctx.C = r6_477 < r6_468;
        ctx.V = (int)((r6_468 ^ r6_477) & ((0u) ^ r6_477)) < 0;
        ctx.R0 = r6_477;
        uint r1_138 = ~ctx.R1;
        ctx.N = (int)r1_138 < 0;
        ctx.Z = r1_138 == 0u;
        ctx.R1 = r1_138;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10u, true);
        ctx.R14 = 0x020B7269u;
        Recomp.PushActiveCall(0x020B7268u);
        Funcs.FUN_0202DD10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7268u)) return;
        L_0x020B7268:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7260u, 4, true);
        // As on the other two paths, offset 4 is written before the buffer is handed to
        // FUN_0202E040.
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        uint r6_510 = ctx.R6;
        uint r6_519 = r6_510 + 0u;
        ctx.N = (int)r6_519 < 0;
        ctx.Z = r6_519 == 0u;
        ctx.C = r6_519 < r6_510;
        ctx.V = (int)((r6_510 ^ r6_519) & ((0u) ^ r6_519)) < 0;
        ctx.R0 = r6_519;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, true);
        ctx.R14 = 0x020B7271u;
        Recomp.PushActiveCall(0x020B7270u);
        Funcs.FUN_0202E040(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7270u)) return;
        L_0x020B7270:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7260u, 5, true);
        // All three paths meet here. FUN_0201B5A4 gets R0 = the word at offset 4 and R1 = R4 + 8,
        // the address of the object's third word.
        ctx.R1 = ctx.R4;
        ctx.R0 = Loads.Word(ctx.R4 + 4u);
        uint r1_151 = ctx.R1;
        uint r1_157 = r1_151 + 8u;
        ctx.N = (int)r1_157 < 0;
        ctx.Z = r1_157 == 0u;
        ctx.C = r1_157 < r1_151;
        ctx.V = (int)((r1_151 ^ r1_157) & ((8u) ^ r1_157)) < 0;
        ctx.R1 = r1_157;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B5A4u, true);
        ctx.R14 = 0x020B727Bu;
        Recomp.PushActiveCall(0x020B727Au);
        Funcs.FUN_0201B5A4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B727Au)) return;
        L_0x020B727A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7260u, 2, true);
        // A nonzero result from FUN_0201B5A4 leaves offset 4 as it is and goes straight to
        // 0x020B728C.
        uint r0_541 = ctx.R0;
        uint r0_549 = r0_541 - 0u;
        ctx.N = (int)r0_549 < 0;
        ctx.Z = r0_549 == 0u;
        ctx.C = r0_541 >= 0u;
        ctx.V = (int)((r0_541 ^ 0u) & (r0_541 ^ r0_549)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B728Cu, true);
            goto L_0x020B728C;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7260u, 1, true) + CPUTiming.FetchCycles(0x020B7280u, 2, true);
        // On a zero result, the word at offset 4 is passed to FUN_02026CE8. Offset 4 is then set
        // to zero, and FUN_02004C7C is called with R0 = 0.
        ctx.R0 = Loads.Word(ctx.R4 + 4u);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
        ctx.R14 = 0x020B7285u;
        Recomp.PushActiveCall(0x020B7284u);
        Funcs.FUN_02026CE8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7284u)) return;
        L_0x020B7284:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7280u, 4, true);
        uint r0_571 = 0x00000000u;
        ctx.N = (int)r0_571 < 0;
        ctx.Z = r0_571 == 0u;
        ctx.R0 = r0_571;
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7Cu, true);
        ctx.R14 = 0x020B728Du;
        Recomp.PushActiveCall(0x020B728Cu);
        Funcs.FUN_02004C7C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B728Cu)) return;
        L_0x020B728C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7280u, 5, true);
        // ~11 = 0xFFFFFFF4, the same -12 that the first FUN_02026998 call received. R4 is stored
        // at offset 20 of the R5 object before it is replaced, so offset 20 holds the first helper
        // pointer, or zero if none was made.
        ctx.R0 = 0x0000000Bu;
        uint r0_588 = ~ctx.R0;
        ctx.N = (int)r0_588 < 0;
        ctx.Z = r0_588 == 0u;
        ctx.R0 = r0_588;
        Memory.Write32(ctx.R5 + 20u, ctx.R4);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998u, true);
        ctx.R14 = 0x020B7297u;
        Recomp.PushActiveCall(0x020B7296u);
        Funcs.FUN_02026998(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7296u)) return;
        L_0x020B7296:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7280u, 3, true);
        // R4 now holds the second helper from FUN_02026998, which is also passed to FUN_02026E04.
        uint r0_614 = ctx.R0 + 0u;
        ctx.N = (int)r0_614 < 0;
        ctx.Z = r0_614 == 0u;
        ctx.C = r0_614 < ctx.R0;
        ctx.V = (int)((ctx.R0 ^ r0_614) & ((0u) ^ r0_614)) < 0;
        ctx.R4 = r0_614;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E04u, true);
        ctx.R14 = 0x020B729Du;
        Recomp.PushActiveCall(0x020B729Cu);
        Funcs.FUN_02026E04(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B729Cu)) return;
        L_0x020B729C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7280u, 2, true) + CPUTiming.FetchCycles(0x020B72A0u, 4, true);
        // This repeats the first helper's setup: 12 and 1 go to the FUN_02026E04 result, and a
        // zero R4 jumps straight to the epilogue at 0x020B7350, which stores that zero at offset
        // 24.
        ctx.R1 = 12u;
        Memory.Write32(ctx.R0, ctx.R1);
        ctx.R1 = 1u;
        Memory.Write32(ctx.R0 + 4u, ctx.R1);
        uint r4_271 = ctx.R4;
        uint r4_281 = r4_271 - 0u;
        ctx.N = (int)r4_281 < 0;
        ctx.Z = r4_281 == 0u;
        ctx.C = r4_271 >= 0u;
        ctx.V = (int)((r4_271 ^ 0u) & (r4_271 ^ r4_281)) < 0;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7350u, true);
            goto L_0x020B7350;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72A0u, 6, true);
        // The second helper gets 0x020FABBC at offset 0 in place of 0x020FABAC, with zeros at
        // offsets 4 and 8.
        uint r0_310 = 0x00000000u;
        ctx.N = (int)r0_310 < 0;
        ctx.Z = r0_310 == 0u;
        ctx.R0 = r0_310;
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7368u);
        ctx.R1 = 0x020FABBCu;
        Memory.Write32(ctx.R4 + 8u, ctx.R0);
        Memory.Write32(ctx.R4, ctx.R1);
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B72B8u, true);
        } else {
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72A0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
            ctx.R14 = 0x020B72B9u;
            Recomp.PushActiveCall(0x020B72B8u);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B72B8u)) return;
        }
        L_0x020B72B8:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72A0u, 4, true);
        // This is the same inclusive 0x02000000..0x02400000 test as for the first helper, except
        // that failures go to the SP+0 path at 0x020B7314.
        ctx.R0 = 2u;
        ctx.R0 = ctx.R0 << 24;
        uint r4_336 = ctx.R4;
        uint r0_350 = ctx.R0;
        ctx.C = r4_336 >= r0_350;
        if (!ctx.C) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7314u, true);
            goto L_0x020B7314;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72C0u, 4, true);
        ctx.R0 = 9u;
        ctx.R0 = ctx.R0 << 22;
        uint r4_360 = ctx.R4;
        uint r0_374 = ctx.R0;
        uint r0_378 = r4_360 - r0_374;
        ctx.Z = r0_378 == 0u;
        ctx.C = r4_360 >= r0_374;
        if (ctx.C && !ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7314u, true);
            goto L_0x020B7314;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72C0u, 3, true);
        // As before, a zero from FUN_02026E10 picks the SP+160 buffer with R1 = 1, and a nonzero
        // result picks SP+320 with R1 = 0xFFFFFFFF.
        uint r4_384 = ctx.R4;
        uint r0_402 = r4_384 + 0u;
        ctx.N = (int)r0_402 < 0;
        ctx.Z = r0_402 == 0u;
        ctx.C = r0_402 < r4_384;
        ctx.V = (int)((r4_384 ^ r0_402) & ((0u) ^ r0_402)) < 0;
        ctx.R0 = r0_402;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026E10u, true);
        ctx.R14 = 0x020B72CFu;
        Recomp.PushActiveCall(0x020B72CEu);
        Funcs.FUN_02026E10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B72CEu)) return;
        L_0x020B72CE:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72C0u, 2, true);
        uint r0_428 = ctx.R0;
        ctx.Z = r0_428 == 0u;
        if (ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B72F4u, true);
            goto L_0x020B72F4;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72C0u, 7, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B736Cu);
        // The second helper's buffers use 0x0210B8CC and the word at 0x020FAB50 for FUN_0202E01C,
        // in place of the first helper's 0x0210B8BC and 0x020FAB4C.
        ctx.R2 = 0x020FAB50u;
        ctx.R6 = ctx.R13 + 320u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7370u);
        ctx.R1 = 0x0210B8CCu;
        ctx.R2 = Loads.Word(ctx.R2);
        uint r6_600 = ctx.R6;
        uint r6_609 = r6_600 + 0u;
        ctx.N = (int)r6_609 < 0;
        ctx.Z = r6_609 == 0u;
        ctx.C = r6_609 < r6_600;
        ctx.V = (int)((r6_600 ^ r6_609) & ((0u) ^ r6_609)) < 0;
        ctx.R0 = r6_609;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01Cu, true);
        ctx.R14 = 0x020B72E1u;
        Recomp.PushActiveCall(0x020B72E0u);
        Funcs.FUN_0202E01C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B72E0u)) return;
        L_0x020B72E0:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72E0u, 5, true);
        // R1 = 0xFFFFFFFF for FUN_0202DD10 on this path.
        ctx.R1 = 0u;
        uint r6_469 = ctx.R6;
        uint r6_478 = r6_469 + 0u;
        ctx.C = r6_478 < r6_469;
        ctx.V = (int)((r6_469 ^ r6_478) & ((0u) ^ r6_478)) < 0;
        ctx.R0 = r6_478;
        uint r1_264 = ~ctx.R1;
        ctx.N = (int)r1_264 < 0;
        ctx.Z = r1_264 == 0u;
        ctx.R1 = r1_264;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10u, true);
        ctx.R14 = 0x020B72EBu;
        Recomp.PushActiveCall(0x020B72EAu);
        Funcs.FUN_0202DD10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B72EAu)) return;
        L_0x020B72EA:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72E0u, 4, true);
        // The FUN_0202DD10 result again becomes the value at offset 4, which the check at
        // 0x020B7334 reads.
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        uint r6_621 = ctx.R6;
        uint r6_630 = r6_621 + 0u;
        ctx.N = (int)r6_630 < 0;
        ctx.Z = r6_630 == 0u;
        ctx.C = r6_630 < r6_621;
        ctx.V = (int)((r6_621 ^ r6_630) & ((0u) ^ r6_630)) < 0;
        ctx.R0 = r6_630;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, true);
        ctx.R14 = 0x020B72F3u;
        Recomp.PushActiveCall(0x020B72F2u);
        Funcs.FUN_0202E040(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B72F2u)) return;
        L_0x020B72F2:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72E0u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7334u, true);
        goto L_0x020B7334;
        L_0x020B72F4:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B72E0u, 6, true) + CPUTiming.FetchCycles(0x020B7300u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B736Cu);
        ctx.R2 = 0x020FAB50u;
        // The buffer at SP+160 is used when FUN_02026E10 returned zero for the second helper.
        ctx.R6 = ctx.R13 + 160u;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7370u);
        ctx.R1 = 0x0210B8CCu;
        ctx.R2 = Loads.Word(ctx.R2);
        uint r6_562 = ctx.R6;
        uint r6_571 = r6_562 + 0u;
        ctx.N = (int)r6_571 < 0;
        ctx.Z = r6_571 == 0u;
        ctx.C = r6_571 < r6_562;
        ctx.V = (int)((r6_562 ^ r6_571) & ((0u) ^ r6_571)) < 0;
        ctx.R0 = r6_571;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01Cu, true);
        ctx.R14 = 0x020B7303u;
        Recomp.PushActiveCall(0x020B7302u);
        Funcs.FUN_0202E01C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7302u)) return;
        L_0x020B7302:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7300u, 4, true);
        uint r6_597 = ctx.R6;
        uint r6_606 = r6_597 + 0u;
        ctx.C = r6_606 < r6_597;
        ctx.V = (int)((r6_597 ^ r6_606) & ((0u) ^ r6_606)) < 0;
        ctx.R0 = r6_606;
        // R1 = 1 on this path, matching the first helper's SP+640 path.
        uint r1_302 = 1u;
        ctx.N = (int)r1_302 < 0;
        ctx.Z = r1_302 == 0u;
        ctx.R1 = r1_302;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10u, true);
        ctx.R14 = 0x020B730Bu;
        Recomp.PushActiveCall(0x020B730Au);
        Funcs.FUN_0202DD10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B730Au)) return;
        L_0x020B730A:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7300u, 4, true);
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        uint r6_638 = ctx.R6;
        uint r6_647 = r6_638 + 0u;
        ctx.N = (int)r6_647 < 0;
        ctx.Z = r6_647 == 0u;
        ctx.C = r6_647 < r6_638;
        ctx.V = (int)((r6_638 ^ r6_647) & ((0u) ^ r6_647)) < 0;
        ctx.R0 = r6_647;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, true);
        ctx.R14 = 0x020B7313u;
        Recomp.PushActiveCall(0x020B7312u);
        Funcs.FUN_0202E040(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7312u)) return;
        L_0x020B7312:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7300u, 1, true);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7334u, true);
        goto L_0x020B7334;
        L_0x020B7314:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7300u, 6, true) + CPUTiming.FetchCycles(0x020B7320u, 1, true);
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B736Cu);
        ctx.R2 = 0x020FAB50u;
        // The buffer at SP+0 is used for out-of-range second helpers, so R6 takes the stack
        // pointer itself.
        ctx.R6 = ctx.R13;
        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020B7370u);
        ctx.R1 = 0x0210B8CCu;
        ctx.R2 = Loads.Word(ctx.R2);
        uint r6_680 = ctx.R6;
        uint r6_689 = r6_680 + 0u;
        ctx.N = (int)r6_689 < 0;
        ctx.Z = r6_689 == 0u;
        ctx.C = r6_689 < r6_680;
        ctx.V = (int)((r6_680 ^ r6_689) & ((0u) ^ r6_689)) < 0;
        ctx.R0 = r6_689;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01Cu, true);
        ctx.R14 = 0x020B7323u;
        Recomp.PushActiveCall(0x020B7322u);
        Funcs.FUN_0202E01C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7322u)) return;
        L_0x020B7322:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7320u, 5, true);
        // R1 = ~0 = 0xFFFFFFFF, as on the first helper's out-of-range path.
        ctx.R1 = 0u;
        uint r6_701 = ctx.R6;
        uint r6_710 = r6_701 + 0u;
        ctx.C = r6_710 < r6_701;
        ctx.V = (int)((r6_701 ^ r6_710) & ((0u) ^ r6_710)) < 0;
        ctx.R0 = r6_710;
        uint r1_320 = ~ctx.R1;
        ctx.N = (int)r1_320 < 0;
        ctx.Z = r1_320 == 0u;
        ctx.R1 = r1_320;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10u, true);
        ctx.R14 = 0x020B732Du;
        Recomp.PushActiveCall(0x020B732Cu);
        Funcs.FUN_0202DD10(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B732Cu)) return;
        L_0x020B732C:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7320u, 4, true);
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        uint r6_733 = ctx.R6;
        uint r6_742 = r6_733 + 0u;
        ctx.N = (int)r6_742 < 0;
        ctx.Z = r6_742 == 0u;
        ctx.C = r6_742 < r6_733;
        ctx.V = (int)((r6_733 ^ r6_742) & ((0u) ^ r6_742)) < 0;
        ctx.R0 = r6_742;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040u, true);
        ctx.R14 = 0x020B7335u;
        Recomp.PushActiveCall(0x020B7334u);
        Funcs.FUN_0202E040(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7334u)) return;
        L_0x020B7334:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7320u, 5, true);
        // FUN_0201B5D4 takes the place of FUN_0201B5A4 for the second helper, with the same
        // arguments: R0 = the word at offset 4 and R1 = R4 + 8.
        ctx.R1 = ctx.R4;
        ctx.R0 = Loads.Word(ctx.R4 + 4u);
        uint r1_347 = ctx.R1;
        uint r1_353 = r1_347 + 8u;
        ctx.N = (int)r1_353 < 0;
        ctx.Z = r1_353 == 0u;
        ctx.C = r1_353 < r1_347;
        ctx.V = (int)((r1_347 ^ r1_353) & ((8u) ^ r1_353)) < 0;
        ctx.R1 = r1_353;
        Scheduler.Cycles += CPUTiming.JumpCycles(0x0201B5D4u, true);
        ctx.R14 = 0x020B733Fu;
        Recomp.PushActiveCall(0x020B733Eu);
        Funcs.FUN_0201B5D4(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B733Eu)) return;
        L_0x020B733E:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7320u, 1, true) + CPUTiming.FetchCycles(0x020B7340u, 1, true);
        // A nonzero result keeps offset 4 and goes straight to the epilogue.
        uint r0_737 = ctx.R0;
        uint r0_745 = r0_737 - 0u;
        ctx.N = (int)r0_745 < 0;
        ctx.Z = r0_745 == 0u;
        ctx.C = r0_737 >= 0u;
        ctx.V = (int)((r0_737 ^ 0u) & (r0_737 ^ r0_745)) < 0;
        if (!ctx.Z) {
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7350u, true);
            goto L_0x020B7350;
        }
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7340u, 3, true);
        // A zero result hands offset 4 to FUN_02026CE8, clears it, and calls FUN_02004C7C with R0
        // = 0, just as for the first helper.
        ctx.R0 = Loads.Word(ctx.R4 + 4u);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8u, true);
        ctx.R14 = 0x020B7349u;
        Recomp.PushActiveCall(0x020B7348u);
        Funcs.FUN_02026CE8(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7348u)) return;
        L_0x020B7348:
        Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7340u, 4, true);
        uint r0_767 = 0x00000000u;
        ctx.N = (int)r0_767 < 0;
        ctx.Z = r0_767 == 0u;
        ctx.R0 = r0_767;
        Memory.Write32(ctx.R4 + 4u, ctx.R0);
        Scheduler.Cycles += CPUTiming.JumpCycles(0x02004C7Cu, true);
        ctx.R14 = 0x020B7351u;
        Recomp.PushActiveCall(0x020B7350u);
        Funcs.FUN_02004C7C(ctx);
        Recomp.PopActiveCall();
        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7350u)) return;
        L_0x020B7350:
        uint r14_406;
        do {
            // The epilogue sits in a do/while(false) so that break can leave it on an ordinary
            // return. R4 is stored at offset 24 of the R5 object before R4 is restored, so offset
            // 24 holds the second helper pointer, or zero.
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020B7340u, 4, true);
            Memory.Write32(ctx.R5 + 24u, ctx.R4);
            // The 960-byte buffer area is dropped first. The four words are then read in push
            // order, and the saved R14 goes to a local instead of ctx.R14.
            ctx.R13 = ctx.R13 + 508u;
            ctx.R13 = ctx.R13 + 452u;
            uint r13_886 = ctx.R13;
            uint r13_900 = r13_886;
            ctx.R4 = Memory.Read32(r13_900);
            ctx.R5 = Memory.Read32(r13_900 + 4u);
            ctx.R6 = Memory.Read32(r13_900 + 8u);
            r14_406 = Memory.Read32(r13_900 + 12u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_900, 4, false);
            ctx.R13 = r13_886 + 16u;
            Scheduler.Cycles += CPUTiming.JumpCycles(r14_406, (r14_406 & 1u) != 0u);
            // A popped address equal to the entry return address, ignoring the Thumb bit, is the
            // ordinary case. It leaves the loop to set CPSR and return.
            if ((r14_406 & 0xFFFFFFFEu) == r14_30) break;
            // A popped address that lands on one of this routine's labels continues inside the
            // routine at that label instead of returning.
            switch (r14_406 & 0xFFFFFFFEu) {
                case 0x020B71CAu:
                    goto L_0x020B71CA;
                case 0x020B71F4u:
                    goto L_0x020B71F4;
                case 0x020B7230u:
                    goto L_0x020B7230;
                case 0x020B7250u:
                    goto L_0x020B7250;
                case 0x020B7270u:
                    goto L_0x020B7270;
                case 0x020B728Cu:
                    goto L_0x020B728C;
                case 0x020B72B8u:
                    goto L_0x020B72B8;
                case 0x020B72F4u:
                    goto L_0x020B72F4;
                case 0x020B7314u:
                    goto L_0x020B7314;
                case 0x020B7334u:
                    goto L_0x020B7334;
                case 0x020B7350u:
                    goto L_0x020B7350;
            }
            // Any other address from 0x020B719E up to, but not including, 0x020B719E + 0x1D6 =
            // 0x020B7374 lies inside the routine but is not a label this code can enter. It raises
            // JumpError naming the routine and the pop site 0x020B7356. Unsigned subtraction makes
            // addresses below 0x020B719E wrap to large values, so those fail the test.
            if ((r14_406 & 0xFFFFFFFEu) - 0x020B719Eu < 0x1D6u) {
                throw Recomp.JumpError(nameof(FUN_020B719C), 0x020B7356u, r14_406);
            }
            // Addresses outside the routine go to IndirectJump. TailJump then receives the R14
            // value that was current before that jump, together with the entry return address.
            uint r14_saved = ctx.R14;
            Recomp.IndirectJump(ctx, r14_406);
            Recomp.TailJump(ctx, r14_saved, r14_30);
        } while (false);
        // Bit 5 of CPSR is the Thumb state bit. It is cleared and then set from bit 0 of the return
        // address.
        ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (r14_406 & 1u) << 5, 0xFF);
    }
}}
