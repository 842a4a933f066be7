/*
 * Runs one ARM9 routine on the register context ctx. It fills local buffers through calls on the
 * object at R0+4, then gets one block sized for an 8-byte-per-entry table plus 25 equal slots. It
 * then scans each entry's records into a byte area and fields starting at R0+7336, and finally
 * lays out 25 slot pointers in a 5 by 5 grid. The body is a fixed sequence of calls whose return
 * addresses double as resume points, so Recomp can unwind out of any callee and re-enter at the
 * matching label. R6 keeps the incoming R0 throughout, locals live at R13+0 to +263, and
 * Scheduler.Cycles is charged per block and checked against Scheduler.NextEvent at loop heads.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using static LibRecomp.ARM9.Loads;
using static RecompiledFuncs.ARM9.Funcs.Original;
using static RecompiledFuncs.ARM9.Funcs;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects the base pointer in ctx.R0. R1 to R3 are stored on the stack so that the callee
        /// of the second call can read them as consecutive words.
        /// </summary>
        public static void FUN_0203184C(RecompContext ctx)
        {
            // Records entry at 33757260, the routine's own start address, before any resume
            // handling.
            Recomp.NoteEntry(33757260u);
            // The caller's return address with the Thumb bit cleared. The epilogue compares the
            // final R14 with it to tell a plain return from a jump elsewhere.
            uint exitHash = ctx.R14 & ~1u;
            // Each TakePendingResume tests one saved address, and the first match jumps straight
            // past the prologue. The registers and stack must therefore already hold the state
            // they had at that point. The addresses are the call return points below plus the loop
            // heads.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(33757280u)) goto L0;
                if (Recomp.TakePendingResume(33757292u)) goto L1;
                if (Recomp.TakePendingResume(33757308u)) goto L2;
                if (Recomp.TakePendingResume(33757316u)) goto L3;
                if (Recomp.TakePendingResume(33757332u)) goto L4;
                if (Recomp.TakePendingResume(33757344u)) goto L5;
                if (Recomp.TakePendingResume(33757364u)) goto L6;
                if (Recomp.TakePendingResume(33757392u)) goto L7;
                if (Recomp.TakePendingResume(33757400u)) goto L8;
                if (Recomp.TakePendingResume(33757420u)) goto L9;
                if (Recomp.TakePendingResume(33757452u)) goto L10;
                if (Recomp.TakePendingResume(33757460u)) goto L11;
                if (Recomp.TakePendingResume(33757524u)) goto L12;
                if (Recomp.TakePendingResume(33757580u)) goto L13;
                if (Recomp.TakePendingResume(33757608u)) goto L14;
                if (Recomp.TakePendingResume(33757644u)) goto L15;
                if (Recomp.TakePendingResume(33757664u)) goto L16;
                if (Recomp.TakePendingResume(33757684u)) goto L17;
                if (Recomp.TakePendingResume(33757708u)) goto L18;
                if (Recomp.TakePendingResume(33757724u)) goto L19;
                if (Recomp.TakePendingResume(33757760u)) goto L20;
                if (Recomp.TakePendingResume(33757832u)) goto L21;
                if (Recomp.TakePendingResume(33757836u)) goto L22;
                if (Recomp.TakePendingResume(33757840u)) goto L23;
                if (Recomp.TakePendingResume(33757852u)) goto L24;
                if (Recomp.TakePendingResume(33757888u)) goto L25;
                if (Recomp.TakePendingResume(33757896u)) goto L26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33757248u, 5, false);
            Recomp.NoteBlock(ctx, 33757260u);
            // Event check at the routine's first block, so pending scheduler events run before any
            // memory is touched.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33757260u);
            // Pushes R0–R3 as 16 bytes below SP. After the full frame is built, they sit at
            // R13+304 to +315.
            uint tB = ctx.R13;
            uint tA = tB - 16u;
            Write32(tA, ctx.R0);
            Write32(tA + 4u, ctx.R1);
            Write32(tA + 8u, ctx.R2);
            Write32(tA + 12u, ctx.R3);
            // Four back-to-back stores cost less than four separate ones, so their discount is
            // subtracted.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tA, 4, true);
            ctx.R13 = tB - 16u;
            // Pushes R3–R11 and R14 (40 bytes). Saving R14 lets the inner record loop use it as a
            // plain register.
            uint tD = ctx.R13;
            uint tC = tD - 40u;
            Write32(tC, ctx.R3);
            Write32(tC + 4u, ctx.R4);
            Write32(tC + 8u, ctx.R5);
            Write32(tC + 12u, ctx.R6);
            Write32(tC + 16u, ctx.R7);
            Write32(tC + 20u, ctx.R8);
            Write32(tC + 24u, ctx.R9);
            Write32(tC + 28u, ctx.R10);
            Write32(tC + 32u, ctx.R11);
            Write32(tC + 36u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tC, 10, true);
            ctx.R13 = tD - 40u;
            // Reserves 264 bytes of locals. R13+0 holds a call result, the area from R13+4 is
            // filled by the third call, R13+36 is a work object, and R13+196 and +200 are used by
            // the calls after that.
            ctx.R13 = ctx.R13 - 264u;
            // R6 keeps the base because each call can overwrite R0.
            ctx.R6 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(33758496u, false);
            // Every call follows the same pattern: R14 gets the return address, which is pushed as
            // the active call. Afterwards, if Recomp is unwinding and cannot resume here, the
            // routine returns at once and leaves its state for the outer resume.
            ctx.R14 = 33757280u;
            Recomp.PushActiveCall(33757280u);
            Funcs.FUN_02031D20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757280u)) return;
            L0:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757280u, 3, false);
            // 308 = 264 + 40 + 4, so R1 points at the slot holding the incoming R1, followed by R2
            // and R3.
            ctx.R1 = ctx.R13 + 308u;
            ctx.R0 = ctx.R6 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740780u, true);
            ctx.R14 = 33757292u;
            Recomp.PushActiveCall(33757292u);
            Funcs.FUN_0202D7EC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757292u)) return;
            L1:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757280u, 4, false);
            ctx.R1 = ctx.R13 + 4u;
            ctx.R0 = ctx.R6 + 4u;
            // Same callee as the later FUN_0202E19C calls: R0 is an object, R1 a target buffer, R2
            // a count. Here it targets R13+4 with 32, and words at R13+12 to +32 from this area
            // are read later.
            ctx.R2 = 32u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
            ctx.R14 = 33757308u;
            Recomp.PushActiveCall(33757308u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757308u)) return;
            L2:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757280u, 1, false) + CPUTiming.FetchCycles(33757312u, 1, false);
            ctx.R0 = ctx.R6 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742980u, true);
            ctx.R14 = 33757316u;
            Recomp.PushActiveCall(33757316u);
            Funcs.FUN_0202E084(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757316u)) return;
            L3:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757312u, 4, false);
            // Stores FUN_0202E084's result at R13+0, then passes R13 itself with R13+196 as the
            // second argument.
            Write32(ctx.R13, ctx.R0);
            ctx.R0 = ctx.R13;
            ctx.R1 = ctx.R13 + 196u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740484u, true);
            ctx.R14 = 33757332u;
            Recomp.PushActiveCall(33757332u);
            Funcs.FUN_0202D6C4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757332u)) return;
            L4:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757312u, 3, false);
            // The word at R13+196 was written by the previous call. ReadWordCycles charges the
            // literal load that supplies 34582708.
            ctx.R0 = Word(ctx.R13 + 196u);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33757960u);
            ctx.R1 = 34582708u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33619252u, true);
            ctx.R14 = 33757344u;
            Recomp.PushActiveCall(33757344u);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757344u)) return;
            L5:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757344u, 5, false);
            ctx.R4 = ctx.R13 + 200u;
            // R11 stays zero for the rest of the routine. It serves as the zero argument here, the
            // byte written for kind 5 records, and the start value of the grid's inner index.
            ctx.R11 = 0u;
            ctx.R0 = ctx.R4;
            ctx.R1 = ctx.R11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33740036u, true);
            ctx.R14 = 33757364u;
            Recomp.PushActiveCall(33757364u);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757364u)) return;
            L6:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757344u, 2, false);
            {
                // Compares R0 with 0, and only Z is used. A zero result from FUN_0202D504 skips
                // straight to L10.
                uint tE = ctx.R0;
                uint tF = 0u;
                uint tG = tE - tF;
                ctx.N = (int)tG < 0;
                ctx.Z = tG == 0;
                ctx.C = tE >= tF;
                ctx.V = (int)((tE ^ tF) & (tE ^ tG)) < 0;
            }
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33757452u, false);
                goto L10;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33757344u, 1, false) + CPUTiming.FetchCycles(33757376u, 4, false);
            // R5 = R13+36 is the object passed to FUN_0202E01C (with R13+200 and 0), then to
            // FUN_0202E0AC and FUN_0202E040.
            ctx.R5 = ctx.R13 + 36u;
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R11;
            Scheduler.Cycles += CPUTiming.JumpCycles(33742876u, true);
            ctx.R14 = 33757392u;
            Recomp.PushActiveCall(33757392u);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757392u)) return;
            L7:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757376u, 2, false);
            ctx.R0 = ctx.R5;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743020u, true);
            ctx.R14 = 33757400u;
            Recomp.PushActiveCall(33757400u);
            Funcs.FUN_0202E0AC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757400u)) return;
            L8:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757376u, 2, false) + CPUTiming.FetchCycles(33757408u, 3, false);
            // The value returned by FUN_0202E0AC becomes R4. It is the count for the next read
            // and, after it, a byte offset from R6+164.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R5;
            ctx.R2 = ctx.R4;
            ctx.R1 = ctx.R6 + 164u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
            ctx.R14 = 33757420u;
            Recomp.PushActiveCall(33757420u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757420u)) return;
            L9:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757408u, 5, false) + CPUTiming.FetchCycles(33757440u, 3, false);
            ctx.R0 = ctx.R6 + 164u;
            // R2 = R6+164+R4. The AND clears bits 28–30 of the word at R2+16 and the OR sets them,
            // so those three bits end as 1 and the rest are kept. Example: 0x80000001 becomes
            // 0xF0000001.
            ctx.R2 = ctx.R0 + ctx.R4;
            ctx.R1 = Word(ctx.R2 + 16u);
            ctx.R0 = ctx.R5;
            ctx.R1 = ctx.R1 & 0x8FFFFFFFu;
            ctx.R1 = ctx.R1 | 0x70000000;
            Write32(ctx.R2 + 16u, ctx.R1);
            Scheduler.Cycles += CPUTiming.JumpCycles(33742912u, true);
            ctx.R14 = 33757452u;
            Recomp.PushActiveCall(33757452u);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757452u)) return;
            L10:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757440u, 2, false);
            // Runs on both paths, whether or not the block above was skipped.
            ctx.R0 = ctx.R6;
            Scheduler.Cycles += CPUTiming.JumpCycles(33756656u, false);
            ctx.R14 = 33757460u;
            Recomp.PushActiveCall(33757460u);
            Funcs.FUN_020315F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757460u)) return;
            L11:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757440u, 3, false) + CPUTiming.FetchCycles(33757472u, 8, false) + CPUTiming.FetchCycles(33757504u, 5, false);
            // Fields at R6+4096: +3240 gets [R13+12], used later as the entry count. +3244 gets
            // [R13+16]−[R13+24], +3248 gets [R13+20]−[R13+24], and +3252 gets [R13+24]·2. Example:
            // 100, 60, 40 give 60, 20, 80. The subtractions wrap as unsigned.
            ctx.R0 = Word(ctx.R13 + 12u);
            ctx.R1 = ctx.R6 + 4096u;
            Write32(ctx.R1 + 3240u, ctx.R0);
            ctx.R4 = Word(ctx.R13 + 24u);
            ctx.R3 = Word(ctx.R13 + 20u);
            ctx.R2 = Word(ctx.R13 + 16u);
            ctx.R3 = ctx.R3 - ctx.R4;
            ctx.R2 = ctx.R2 - ctx.R4;
            Write32(ctx.R1 + 3248u, ctx.R3);
            Write32(ctx.R1 + 3244u, ctx.R2);
            ctx.R2 = Word(ctx.R13 + 24u);
            ctx.R2 = ctx.R2 << 1;
            Write32(ctx.R1 + 3252u, ctx.R2);
            ctx.R4 = Word(ctx.R13 + 28u);
            // R0 still holds [R13+12] as the first argument. R4 keeps [R13+28] across the call so
            // it can be stored afterwards.
            ctx.R1 = ctx.R4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33654772u, false);
            ctx.R14 = 33757524u;
            Recomp.PushActiveCall(33757524u);
            Funcs.FUN_020187F4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757524u)) return;
            L12:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757504u, 3, false) + CPUTiming.FetchCycles(33757536u, 8, false) + CPUTiming.FetchCycles(33757568u, 3, false);
            ctx.R1 = ctx.R6 + 4096u;
            // Stores the call result at +3260 and [R13+28] at +3256.
            Write32(ctx.R1 + 3260u, ctx.R0);
            Write32(ctx.R1 + 3256u, ctx.R4);
            // Slot stride = (((x+4)>>2)+1)<<2 for x = [R13+32], a multiple of 4 equal to
            // floor(x/4)·4+8. Example: x=10 gives 14>>2=3, +1=4, <<2=16, stored at +3236.
            ctx.R2 = Word(ctx.R13 + 32u);
            ctx.R0 = 25u;
            ctx.R2 = ctx.R2 + 4u;
            ctx.R2 = ctx.R2 >> 2;
            ctx.R2 = ctx.R2 + 1u;
            ctx.R3 = ctx.R2 << 2;
            uint tH = ctx.R3 * ctx.R0;
            ctx.R0 = tH;
            ctx.R2 = Word(ctx.R1 + 3240u);
            Write32(ctx.R1 + 3236u, ctx.R3);
            // Requested size = 25·stride + count·8. Example: stride 16 and count 3 give 400+24 =
            // 424. The unsigned multiply wraps on overflow.
            ctx.R0 = ctx.R0 + (ctx.R2 << 3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33712536u, true);
            ctx.R14 = 33757580u;
            Recomp.PushActiveCall(33757580u);
            Funcs.FUN_02026998(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757580u)) return;
            L13:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757568u, 5, false) + CPUTiming.FetchCycles(33757600u, 2, false);
            // The returned pointer is kept at +3264 as the table. FUN_0202E19C then reads count·8
            // bytes into it, one 8-byte entry per count.
            ctx.R2 = ctx.R6 + 4096u;
            ctx.R1 = ctx.R0;
            ctx.R3 = Word(ctx.R2 + 3240u);
            Write32(ctx.R2 + 3264u, ctx.R1);
            ctx.R0 = ctx.R6 + 4u;
            ctx.R2 = ctx.R3 << 3;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
            ctx.R14 = 33757608u;
            Recomp.PushActiveCall(33757608u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757608u)) return;
            L14:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757600u, 6, false) + CPUTiming.FetchCycles(33757632u, 3, false);
            // Clears the match flag at +3392. R5 = 0 also starts the entry loop.
            ctx.R5 = 0u;
            ctx.R0 = ctx.R6 + 4096u;
            Write32(ctx.R0 + 3392u, ctx.R5);
            // 324+7168 = 4096+3396, the same byte area that the record loop writes by index. It is
            // passed with 0 and 64.
            ctx.R0 = ctx.R6 + 324u;
            ctx.R4 = 64u;
            ctx.R0 = ctx.R0 + 7168u;
            ctx.R1 = ctx.R5;
            ctx.R2 = ctx.R4;
            Scheduler.Cycles += 2;
            ctx.R14 = 33757644u;
            Recomp.PushActiveCall(33757644u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757644u)) return;
            L15:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757632u, 5, false);
            // The 64 bytes directly after that area, passed with 7 and 64.
            ctx.R0 = ctx.R6 + 388u;
            ctx.R2 = ctx.R4;
            ctx.R0 = ctx.R0 + 7168u;
            ctx.R1 = 7u;
            Scheduler.Cycles += 2;
            ctx.R14 = 33757664u;
            Recomp.PushActiveCall(33757664u);
            Funcs.FUN_01FF98E8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757664u)) return;
            L16:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757664u, 5, false);
            ctx.R0 = ctx.R6 + 4096u;
            ctx.R1 = Word(ctx.R0 + 3264u);
            ctx.R0 = Word(ctx.R0 + 3240u);
            // R4 = table + count·8, just past the table. It is the read buffer for every entry and
            // stays unchanged in the loop, so each entry's data overwrites the last. The jump goes
            // to the loop test, so a count of zero or less (signed) skips the loop.
            ctx.R4 = ctx.R1 + (ctx.R0 << 3);
            Scheduler.Cycles += CPUTiming.JumpCycles(33757852u, false);
            goto L24;
            L17:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757664u, 3, false) + CPUTiming.FetchCycles(33757696u, 3, false);
            // Entry loop body for index R5. The entry at table+R5·8 supplies its word at +4 to
            // FUN_0202E128 with R0 = R6+4.
            Recomp.NoteBlock(ctx, 33757684u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33757684u);
            ctx.R0 = ctx.R6 + 4096u;
            ctx.R7 = Word(ctx.R0 + 3264u);
            ctx.R0 = ctx.R6 + 4u;
            ctx.R1 = ctx.R7 + (ctx.R5 << 3);
            ctx.R1 = Word(ctx.R1 + 4u);
            Scheduler.Cycles += CPUTiming.JumpCycles(33743144u, true);
            ctx.R14 = 33757708u;
            Recomp.PushActiveCall(33757708u);
            Funcs.FUN_0202E128(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757708u)) return;
            L18:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757696u, 4, false);
            // The entry's word at +0 is the count for reading its data into the R4 buffer.
            ctx.R2 = Word(ctx.R7 + (ctx.R5 << 3));
            ctx.R1 = ctx.R4;
            ctx.R0 = ctx.R6 + 4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33743260u, true);
            ctx.R14 = 33757724u;
            Recomp.PushActiveCall(33757724u);
            Funcs.FUN_0202E19C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33757724u)) return;
            L19:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757696u, 1, false) + CPUTiming.FetchCycles(33757728u, 8, false);
            ctx.R3 = 1u;
            // R9 = the buffer's first halfword, the record count. Records are 12 bytes each,
            // starting at buffer+20 (held in R14). R1 = 32832 is the value to match and R2 = R3 =
            // 1. Jumping to the test first means zero records skip the loop.
            ctx.R9 = Halfword(ctx.R4);
            ctx.R8 = 0u;
            ctx.R14 = ctx.R4 + 20u;
            ctx.R10 = ctx.R6 + 4096u;
            ctx.R2 = ctx.R3;
            ctx.R0 = 12u;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(33757964u);
            ctx.R1 = 32832u;
            Scheduler.Cycles += CPUTiming.JumpCycles(33757840u, false);
            goto L23;
            L20:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757760u, 5, false);
            Recomp.NoteBlock(ctx, 33757760u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33757760u);
            {
                // Record address R7 = R14 + R8·12. Its first halfword is compared with R1.
                uint tI = ctx.R8 * ctx.R0;
                ctx.R12 = tI;
                ctx.R7 = ctx.R14 + ctx.R12;
                ctx.R12 = Halfword(ctx.R14 + ctx.R12);
                uint tJ = ctx.R12 - ctx.R1;
                ctx.Z = tJ == 0;
            }
            // A record that does not match only advances R8.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33757836u, false);
                goto L22;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33757760u, 3, false) + CPUTiming.FetchCycles(33757792u, 4, false);
            // For a matching record, byte 2 is a kind and byte 3 an index into the byte area at
            // R6+7492. Kind 4 writes 1 from R3, kind 5 writes 0 from R11, and any other kind
            // writes the kind byte itself. Example: kind 9, index 2 sets R6+7494 to 9.
            ctx.R12 = Read8(ctx.R7 + 2u);
            uint tK = ctx.R12 - 4u;
            ctx.Z = tK == 0;
            if (ctx.Z) ctx.R7 = Read8(ctx.R7 + 3u);
            if (ctx.Z) ctx.R7 = ctx.R6 + ctx.R7;
            if (ctx.Z) ctx.R7 = ctx.R7 + 4096u;
            if (ctx.Z) Write8(ctx.R7 + 3396u, (byte)(ctx.R3));
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33757832u, false);
                goto L21;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33757792u, 4, false) + CPUTiming.FetchCycles(33757824u, 2, false);
            // The kind is not 4 here. R7 is rebuilt as byte area + index, and the compare with 5
            // selects which byte to write.
            ctx.R7 = Read8(ctx.R7 + 3u);
            uint tL = ctx.R12 - 5u;
            ctx.Z = tL == 0;
            ctx.R7 = ctx.R6 + ctx.R7;
            ctx.R7 = ctx.R7 + 4096u;
            if (ctx.Z) Write8(ctx.R7 + 3396u, (byte)(ctx.R11));
            if (!ctx.Z) Write8(ctx.R7 + 3396u, (byte)(ctx.R12));
            L21:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757824u, 1, false);
            // Each matching record, whatever its kind, sets the word at R6+7488 (4096+3392) to 1.
            // Because it was cleared earlier, it ends as 1 only if some record matched.
            Write32(ctx.R10 + 3392u, ctx.R2);
            L22:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757824u, 1, false);
            ctx.R8 = ctx.R8 + 1u;
            L23:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757824u, 2, false);
            {
                // Signed R8 < R9 is computed as N != V.
                uint tM = ctx.R8;
                uint tN = ctx.R9;
                uint tO = tM - tN;
                ctx.N = (int)tO < 0;
                ctx.V = (int)((tM ^ tN) & (tM ^ tO)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33757760u, false);
                goto L20;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33757824u, 1, false);
            // Moves on to the next table entry.
            ctx.R5 = ctx.R5 + 1u;
            L24:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757824u, 1, false) + CPUTiming.FetchCycles(33757856u, 3, false);
            ctx.R2 = ctx.R6 + 4096u;
            // The count is reloaded from +3240 on each pass. The loop repeats while R5 < count, as
            // a signed comparison.
            ctx.R1 = Word(ctx.R2 + 3240u);
            {
                uint tP = ctx.R5;
                uint tQ = ctx.R1;
                uint tR = tP - tQ;
                ctx.N = (int)tR < 0;
                ctx.Z = tR == 0;
                ctx.C = tP >= tQ;
                ctx.V = (int)((tP ^ tQ) & (tP ^ tR)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33757684u, false);
                goto L17;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33757856u, 5, false);
            ctx.R0 = Word(ctx.R2 + 3264u);
            ctx.R5 = 0u;
            // R4 again points just past the table, now as the first of 25 blocks. R3 is the
            // all-ones word written into each block, and R1 = 20 is the byte width of one grid
            // row.
            ctx.R4 = ctx.R0 + (ctx.R1 << 3);
            ctx.R3 = ~0u;
            ctx.R1 = 20u;
            L25:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757888u, 2, false);
            Recomp.NoteBlock(ctx, 33757888u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33757888u);
            // Row base R8 = R6 + R5·20, five 4-byte slots per row.
            uint tS = ctx.R5 * ctx.R1 + ctx.R6;
            ctx.R8 = tS;
            ctx.R7 = ctx.R11;
            L26:
            Scheduler.Cycles += CPUTiming.FetchCycles(33757888u, 6, false) + CPUTiming.FetchCycles(33757920u, 3, false);
            Recomp.NoteBlock(ctx, 33757896u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 33757896u);
            // The slot at R6+7364+R5·20+R7·4 (4096+3268) gets block pointer R4, and the block's
            // first word is set to 0xFFFFFFFF. R4 then advances by the stride at +3236; R2 still
            // holds R6+4096 here. Example: R5=1, R7=2, stride 16 gives slot R6+7392 and block
            // table+count·8+112.
            ctx.R0 = ctx.R8 + (ctx.R7 << 2);
            ctx.R0 = ctx.R0 + 4096u;
            Write32(ctx.R0 + 3268u, ctx.R4);
            Write32(ctx.R4, ctx.R3);
            ctx.R0 = Word(ctx.R2 + 3236u);
            ctx.R7 = ctx.R7 + 1u;
            {
                uint tT = ctx.R7;
                uint tU = 5u;
                uint tV = tT - tU;
                ctx.N = (int)tV < 0;
                ctx.V = (int)((tT ^ tU) & (tT ^ tV)) < 0;
            }
            // The add comes after the compare, so it cannot disturb the N and V used by the
            // branch.
            ctx.R4 = ctx.R4 + ctx.R0;
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33757896u, false);
                goto L26;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(33757920u, 3, false);
            // Outer grid index. Together the two loops fill 25 blocks, using exactly the 25·stride
            // bytes requested earlier.
            ctx.R5 = ctx.R5 + 1u;
            {
                uint tW = ctx.R5;
                uint tX = 5u;
                uint tY = tW - tX;
                ctx.N = (int)tY < 0;
                ctx.Z = tY == 0;
                ctx.C = tW >= tX;
                ctx.V = (int)((tW ^ tX) & (tW ^ tY)) < 0;
            }
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(33757888u, false);
                goto L25;
            }
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33757920u, 2, false) + CPUTiming.FetchCycles(33757952u, 2, false);
            // Drops the 264 bytes of locals, then pops the ten saved words, restoring R3–R11 and
            // the caller's R14.
            ctx.R13 = ctx.R13 + 264u;
            uint tZ = ctx.R13;
            uint tAA = tZ;
            ctx.R3 = Read32(tAA);
            ctx.R4 = Read32(tAA + 4u);
            ctx.R5 = Read32(tAA + 8u);
            ctx.R6 = Read32(tAA + 12u);
            ctx.R7 = Read32(tAA + 16u);
            ctx.R8 = Read32(tAA + 20u);
            ctx.R9 = Read32(tAA + 24u);
            ctx.R10 = Read32(tAA + 28u);
            ctx.R11 = Read32(tAA + 32u);
            ctx.R14 = Read32(tAA + 36u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(tAA, 10, false);
            ctx.R13 = tZ + 40u;
            // Skips the 16-byte R0–R3 area without reloading it.
            ctx.R13 = ctx.R13 + 16u;
            uint tAB = ctx.R14;
            Scheduler.Cycles += CPUTiming.JumpCycles(tAB, (tAB & 1u) != 0u);
            // A return address equal to the entry R14 is a normal return.
            if ((tAB & ~1u) == exitHash) goto finally_0;
            // A return address inside this routine continues at the label that starts there.
            switch (tAB & ~1u)
            {
                case 33757452u: goto L10;
                case 33757684u: goto L17;
                case 33757760u: goto L20;
                case 33757832u: goto L21;
                case 33757836u: goto L22;
                case 33757840u: goto L23;
                case 33757852u: goto L24;
                case 33757888u: goto L25;
                case 33757896u: goto L26;
            }
            // Any other address from 33757262 to 33757967 has no label, so it raises JumpError.
            if ((ctx.R14 & ~1u) - 33757262u < 706u) throw Recomp.JumpError("FUN_0203184C", 33757956u, ctx.R14);

            // R14 is saved before IndirectJump can change ctx. TailJump then continues toward it
            // with exitHash.
            uint tAC = ctx.R14;
            Recomp.IndirectJump(ctx, tAB);
            Recomp.TailJump(ctx, tAC, exitHash);
            // Sets CPSR bit 5, the Thumb state bit, from bit 0 of R14 and keeps all other bits.
            finally_0:
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
        }
    }
}
