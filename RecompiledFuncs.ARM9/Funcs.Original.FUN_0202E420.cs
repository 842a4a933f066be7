/*
 * Runs one ARM9 routine in C# on the register context ctx. It charges fetch, jump and memory
 * cycles to Scheduler.Cycles and lets due events run at block and loop heads. The routine fills a
 * work buffer at sp+620 from its first argument and gets a block base back from FUN_0202DD10 in
 * R4. Stored offsets in that block are turned into addresses by adding R4: seven header slots,
 * 16-byte entries from R4+48, and the 20-byte records those entries point to. If bit 3 of the
 * halfword at R4+10 is set, it matches 16-byte records against a table and, depending on the saved
 * R2 and R3 arguments, sets bit 14 or fills a word list through FUN_020234A0. After that it fills
 * 8-byte records per entry, stores 1 at R4, sets bit 15 of that halfword and returns R4 in R0.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Takes ctx holding the incoming R0-R3 and leaves the block base in R0 on return. Locals
        /// live in a 780-byte frame below the five saved registers. R4 holds the block base for
        /// most of the body, R5-R7 serve as loop counters and pointers, and longer-lived values are
        /// spilled to fixed sp offsets. Each label is named after the address it stands for, so the
        /// resume checks at the top and the return-address switch at the bottom can jump straight
        /// into the body.
        /// </summary>
        public static void FUN_0202E420(RecompContext ctx)
        {
            // Reported before the resume dispatch, so a resumed entry is noted the same way as a
            // fresh one.
            Recomp.NoteEntry(0x0202E420);
            // The caller's return address with bit 0 cleared is captured here, before the body
            // overwrites R14 at its first call. The epilogue compares the popped return address
            // with it to tell a plain return from a redirected one.
            uint ra = ctx.R14 & ~1u;
            // When the runtime re-enters this routine after an unwind, the prologue is skipped and
            // control jumps to the first label whose address TakePendingResume accepts. The listed
            // addresses are the return points just after calls and the branch targets inside the
            // body. A call site added later needs its return address here too; otherwise no check
            // matches and execution falls through into the normal prologue below.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x0202E43C)) goto L_0202E43C;
                if (Recomp.TakePendingResume(0x0202E446)) goto L_0202E446;
                if (Recomp.TakePendingResume(0x0202E450)) goto L_0202E450;
                if (Recomp.TakePendingResume(0x0202E456)) goto L_0202E456;
                if (Recomp.TakePendingResume(0x0202E464)) goto L_0202E464;
                if (Recomp.TakePendingResume(0x0202E466)) goto L_0202E466;
                if (Recomp.TakePendingResume(0x0202E46A)) goto L_0202E46A;
                if (Recomp.TakePendingResume(0x0202E474)) goto L_0202E474;
                if (Recomp.TakePendingResume(0x0202E47C)) goto L_0202E47C;
                if (Recomp.TakePendingResume(0x0202E484)) goto L_0202E484;
                if (Recomp.TakePendingResume(0x0202E490)) goto L_0202E490;
                if (Recomp.TakePendingResume(0x0202E4A6)) goto L_0202E4A6;
                if (Recomp.TakePendingResume(0x0202E4B6)) goto L_0202E4B6;
                if (Recomp.TakePendingResume(0x0202E4C0)) goto L_0202E4C0;
                if (Recomp.TakePendingResume(0x0202E4D6)) goto L_0202E4D6;
                if (Recomp.TakePendingResume(0x0202E4E6)) goto L_0202E4E6;
                if (Recomp.TakePendingResume(0x0202E502)) goto L_0202E502;
                if (Recomp.TakePendingResume(0x0202E50A)) goto L_0202E50A;
                if (Recomp.TakePendingResume(0x0202E512)) goto L_0202E512;
                if (Recomp.TakePendingResume(0x0202E51E)) goto L_0202E51E;
                if (Recomp.TakePendingResume(0x0202E524)) goto L_0202E524;
                if (Recomp.TakePendingResume(0x0202E52E)) goto L_0202E52E;
                if (Recomp.TakePendingResume(0x0202E534)) goto L_0202E534;
                if (Recomp.TakePendingResume(0x0202E540)) goto L_0202E540;
                if (Recomp.TakePendingResume(0x0202E54A)) goto L_0202E54A;
                if (Recomp.TakePendingResume(0x0202E55C)) goto L_0202E55C;
                if (Recomp.TakePendingResume(0x0202E564)) goto L_0202E564;
                if (Recomp.TakePendingResume(0x0202E56E)) goto L_0202E56E;
                if (Recomp.TakePendingResume(0x0202E582)) goto L_0202E582;
                if (Recomp.TakePendingResume(0x0202E59E)) goto L_0202E59E;
                if (Recomp.TakePendingResume(0x0202E5B8)) goto L_0202E5B8;
                if (Recomp.TakePendingResume(0x0202E5EC)) goto L_0202E5EC;
                if (Recomp.TakePendingResume(0x0202E5F6)) goto L_0202E5F6;
                if (Recomp.TakePendingResume(0x0202E600)) goto L_0202E600;
                if (Recomp.TakePendingResume(0x0202E606)) goto L_0202E606;
                if (Recomp.TakePendingResume(0x0202E608)) goto L_0202E608;
                if (Recomp.TakePendingResume(0x0202E60E)) goto L_0202E60E;
                if (Recomp.TakePendingResume(0x0202E610)) goto L_0202E610;
                if (Recomp.TakePendingResume(0x0202E628)) goto L_0202E628;
                if (Recomp.TakePendingResume(0x0202E63A)) goto L_0202E63A;
                if (Recomp.TakePendingResume(0x0202E640)) goto L_0202E640;
                if (Recomp.TakePendingResume(0x0202E654)) goto L_0202E654;
                if (Recomp.TakePendingResume(0x0202E65A)) goto L_0202E65A;
                if (Recomp.TakePendingResume(0x0202E662)) goto L_0202E662;
                if (Recomp.TakePendingResume(0x0202E67C)) goto L_0202E67C;
                if (Recomp.TakePendingResume(0x0202E694)) goto L_0202E694;
                if (Recomp.TakePendingResume(0x0202E69C)) goto L_0202E69C;
                if (Recomp.TakePendingResume(0x0202E6A4)) goto L_0202E6A4;
                if (Recomp.TakePendingResume(0x0202E6AE)) goto L_0202E6AE;
                if (Recomp.TakePendingResume(0x0202E6B8)) goto L_0202E6B8;
                if (Recomp.TakePendingResume(0x0202E6BE)) goto L_0202E6BE;
                if (Recomp.TakePendingResume(0x0202E6C4)) goto L_0202E6C4;
                if (Recomp.TakePendingResume(0x0202E6D0)) goto L_0202E6D0;
                if (Recomp.TakePendingResume(0x0202E6DA)) goto L_0202E6DA;
                if (Recomp.TakePendingResume(0x0202E6F2)) goto L_0202E6F2;
                if (Recomp.TakePendingResume(0x0202E6FE)) goto L_0202E6FE;
                if (Recomp.TakePendingResume(0x0202E708)) goto L_0202E708;
                if (Recomp.TakePendingResume(0x0202E712)) goto L_0202E712;
                if (Recomp.TakePendingResume(0x0202E718)) goto L_0202E718;
                if (Recomp.TakePendingResume(0x0202E71E)) goto L_0202E71E;
                if (Recomp.TakePendingResume(0x0202E732)) goto L_0202E732;
                if (Recomp.TakePendingResume(0x0202E738)) goto L_0202E738;
                if (Recomp.TakePendingResume(0x0202E760)) goto L_0202E760;
                if (Recomp.TakePendingResume(0x0202E76C)) goto L_0202E76C;
                if (Recomp.TakePendingResume(0x0202E772)) goto L_0202E772;
                if (Recomp.TakePendingResume(0x0202E77A)) goto L_0202E77A;
                if (Recomp.TakePendingResume(0x0202E782)) goto L_0202E782;
                if (Recomp.TakePendingResume(0x0202E786)) goto L_0202E786;
                if (Recomp.TakePendingResume(0x0202E79A)) goto L_0202E79A;
                if (Recomp.TakePendingResume(0x0202E7AC)) goto L_0202E7AC;
                if (Recomp.TakePendingResume(0x0202E7B6)) goto L_0202E7B6;
                if (Recomp.TakePendingResume(0x0202E7D2)) goto L_0202E7D2;
                if (Recomp.TakePendingResume(0x0202E7DE)) goto L_0202E7DE;
                if (Recomp.TakePendingResume(0x0202E7E6)) goto L_0202E7E6;
                if (Recomp.TakePendingResume(0x0202E7EE)) goto L_0202E7EE;
                if (Recomp.TakePendingResume(0x0202E7F8)) goto L_0202E7F8;
                if (Recomp.TakePendingResume(0x0202E800)) goto L_0202E800;
                if (Recomp.TakePendingResume(0x0202E802)) goto L_0202E802;
                if (Recomp.TakePendingResume(0x0202E806)) goto L_0202E806;
                if (Recomp.TakePendingResume(0x0202E808)) goto L_0202E808;
                if (Recomp.TakePendingResume(0x0202E810)) goto L_0202E810;
                if (Recomp.TakePendingResume(0x0202E818)) goto L_0202E818;
                if (Recomp.TakePendingResume(0x0202E81E)) goto L_0202E81E;
                if (Recomp.TakePendingResume(0x0202E82A)) goto L_0202E82A;
                if (Recomp.TakePendingResume(0x0202E834)) goto L_0202E834;
                if (Recomp.TakePendingResume(0x0202E83C)) goto L_0202E83C;
                if (Recomp.TakePendingResume(0x0202E840)) goto L_0202E840;
                if (Recomp.TakePendingResume(0x0202E854)) goto L_0202E854;
                if (Recomp.TakePendingResume(0x0202E866)) goto L_0202E866;
                if (Recomp.TakePendingResume(0x0202E870)) goto L_0202E870;
                if (Recomp.TakePendingResume(0x0202E88A)) goto L_0202E88A;
                if (Recomp.TakePendingResume(0x0202E896)) goto L_0202E896;
                if (Recomp.TakePendingResume(0x0202E89E)) goto L_0202E89E;
                if (Recomp.TakePendingResume(0x0202E8A0)) goto L_0202E8A0;
                if (Recomp.TakePendingResume(0x0202E8A4)) goto L_0202E8A4;
                if (Recomp.TakePendingResume(0x0202E8A6)) goto L_0202E8A6;
                if (Recomp.TakePendingResume(0x0202E8AE)) goto L_0202E8AE;
                if (Recomp.TakePendingResume(0x0202E8BC)) goto L_0202E8BC;
                if (Recomp.TakePendingResume(0x0202E8CE)) goto L_0202E8CE;
            }
            // Charges the fetch of the first fourteen instructions before any of them run. Each
            // block below adds its own FetchCycles. The first argument is always a multiple of
            // 0x20, and a block that spans two such lines is charged as two terms: L_0202E43C
            // charges 2 instructions at 0x0202E420 (0x43C and 0x43E) plus 3 at 0x0202E440.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E420, 14, true);
            Recomp.NoteBlock(ctx, 0x0202E420);
            // Events are serviced as soon as the running count reaches Scheduler.NextEvent. The
            // same check sits at the head of each loop body below, so a long loop cannot run far
            // past a due event.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E420);
            uint r13_init = ctx.R13;
            // The five words stored below the incoming stack pointer mirror a push of R4-R7 and
            // the link register, lowest address first: R4 at sp-20 up to R14 at sp-4. The epilogue
            // reads them back in the same order, which is how R4-R7 reach the caller unchanged.
            // The SequentialSaving amount for five consecutive words is subtracted from the cycle
            // count.
            NTRModern.ARM9.Memory.Write32(r13_init-0x14u, ctx.R4); NTRModern.ARM9.Memory.Write32(r13_init-0x10u, ctx.R5); NTRModern.ARM9.Memory.Write32(r13_init-0xCu, ctx.R6); NTRModern.ARM9.Memory.Write32(r13_init-0x8u, ctx.R7); NTRModern.ARM9.Memory.Write32(r13_init-0x4u, ctx.R14); Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_init-0x14u, 5, true); ctx.R13 = r13_init - 0x14u;
            // Reserves 508 + 272 = 780 bytes of locals in two steps. From the new sp, offsets 0
            // and 4 hold extra call arguments, 8, 12 and 16 hold the saved R1-R3, and 20 to 160
            // hold spilled counters and pointers. Buffers start at 164, 228, 292, 356, 420, 484,
            // 552 and 620. The epilogue adds the same two amounts back, so both places must change
            // together.
            ctx.R13 = ctx.R13 - 508u;
            ctx.R13 = ctx.R13 - 272u;
            // R5 keeps the incoming R0 across the first call, because it is needed again as R1 for
            // FUN_0202D650. R5 is reused for other values from L_0202E46A on.
            ctx.R5 = ctx.R0;
            // R6 points at the buffer at sp+620, which is the R0 argument of FUN_0202E01C,
            // FUN_0202D984, FUN_0202DD10 and FUN_0202E084 in the setup and of FUN_0202E040 at the
            // very end.
            ctx.R6 = ctx.R13 + 620;
            // Incoming R1, R2 and R3 are parked at sp+8, sp+12 and sp+16 because the calls below
            // reuse those argument registers. sp+8 is later the R0 of each FUN_020234A0 call,
            // sp+12 picks between the FUN_0200FBC4 variant and the direct sp+420 variant, and
            // sp+16 decides whether bit 14 is set.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R2);
            ctx.R0 = ctx.R6;
            // Adding zero models a register move that sets flags. R1 gets R5 unchanged, and C and
            // V both come out false because the sum equals the first operand. N and Z come from
            // the zero moved into R4 three lines below. The same x + 0 pattern recurs before many
            // calls.
            uint _x0 = ctx.R5; uint _y0 = 0u; uint _r0 = _x0 + _y0; ctx.C = _r0 < _x0; ctx.V = ((int)((_x0^_r0)&(_y0^_r0)) < 0); ctx.R1 = _r0;
            ctx.R2 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R3);
            // R4 is zeroed here and not written again until L_0202E474. The byte store at
            // L_0202E466 writes R4's low byte, which is this zero provided the calls in between
            // hand R4 back the way this routine restores its own R4-R7.
            uint _m0 = 0u; ctx.N = (int)_m0 < 0; ctx.Z = _m0 == 0u; ctx.R4 = _m0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E01C, true);
            // R14 gets the return address with bit 0 set, while PushActiveCall records it with
            // that bit clear. If the callee unwinds, IsUnwinding is true on return. TryResumeAt
            // then either lets execution continue at the label below or makes this routine return
            // too, so the unwind carries on up.
            ctx.R14 = 0x0202E43D;
            Recomp.PushActiveCall(0x0202E43C);
            Funcs.FUN_0202E01C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E43C)) return;
            L_0202E43C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E420, 2, true) + CPUTiming.FetchCycles(0x0202E440, 3, true);
            // The literal word stored at 0x0202E744 is charged as a load, and its value is written
            // into R1 as a constant. FUN_0202D984 then gets the sp+620 buffer, that constant and
            // R2 = 1.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E744);
            ctx.R1 = 0x020FB000;
            uint _x1 = ctx.R6; uint _y1 = 0u; uint _r1 = _x1 + _y1; ctx.C = _r1 < _x1; ctx.V = ((int)((_x1^_r1)&(_y1^_r1)) < 0); ctx.R0 = _r1;
            uint _m1 = 1u; ctx.N = (int)_m1 < 0; ctx.Z = _m1 == 0u; ctx.R2 = _m1;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D984, true);
            ctx.R14 = 0x0202E447;
            Recomp.PushActiveCall(0x0202E446);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E446)) return;
            L_0202E446:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E440, 5, true);
            // FUN_0202D650 gets the buffer at sp+420, the incoming R0 still held in R5, and R2 =
            // 0. Most later steps read sp+420, call into it at an offset, or hand it to
            // FUN_020234A0 as R1.
            ctx.R0 = ctx.R13 + 420;
            uint _x2 = ctx.R5; uint _y2 = 0u; uint _r2 = _x2 + _y2; ctx.C = _r2 < _x2; ctx.V = ((int)((_x2^_r2)&(_y2^_r2)) < 0); ctx.R1 = _r2;
            uint _m2 = 0u; ctx.N = (int)_m2 < 0; ctx.Z = _m2 == 0u; ctx.R2 = _m2;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D650, true);
            ctx.R14 = 0x0202E451;
            Recomp.PushActiveCall(0x0202E450);
            Funcs.FUN_0202D650(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E450)) return;
            L_0202E450:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E440, 3, true);
            ctx.R0 = ctx.R13 + 420;
            // FUN_0202D23C gets the sp+420 buffer; its R0 result is compared with the buffer's
            // start address just after the call.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D23C, true);
            ctx.R14 = 0x0202E457;
            Recomp.PushActiveCall(0x0202E456);
            Funcs.FUN_0202D23C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E456)) return;
            L_0202E456:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E440, 3, true);
            ctx.R1 = ctx.R13 + 420;
            // Only Z is computed; N, C and V keep their earlier values, and only equal or
            // not-equal is used. If the returned address differs from sp+420, L_0202E466 stores
            // R4's low byte one below it: a return of sp+430 writes at sp+429. If it is equal,
            // FUN_0200FD34 is called on the buffer with the constant 0x020FB025 instead.
            uint _c0 = ctx.R0 - ctx.R1; ctx.Z = _c0 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E466, true); goto L_0202E466; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E440, 2, true) + CPUTiming.FetchCycles(0x0202E460, 2, true);
            // R0 gets sp+420, still held in R1, so the equal case passes the buffer start as
            // FUN_0200FD34's first argument.
            uint _x3 = ctx.R1; uint _y3 = 0u; uint _r3 = _x3 + _y3; ctx.N = (int)_r3 < 0; ctx.Z = _r3 == 0u; ctx.C = _r3 < _x3; ctx.V = ((int)((_x3^_r3)&(_y3^_r3)) < 0); ctx.R0 = _r3;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E748);
            ctx.R1 = 0x020FB025;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x0202E465;
            Recomp.PushActiveCall(0x0202E464);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E464)) return;
            L_0202E464:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E460, 1, true);
            // Skips the byte store so both outcomes of the compare rejoin at L_0202E46A.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E46A, true);
            goto L_0202E46A;
            L_0202E466:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E460, 2, true);
            ctx.R0 = ctx.R0 - 1u;
            NTRModern.ARM9.Memory.Write8(ctx.R0, (byte)ctx.R4);
            L_0202E46A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E460, 5, true);
            // From here on, R5 is the sp+620 address; the incoming R0 is not used again.
            ctx.R5 = ctx.R13 + 620;
            uint _x4 = ctx.R5; uint _y4 = 0u; uint _r4 = _x4 + _y4; ctx.C = _r4 < _x4; ctx.V = ((int)((_x4^_r4)&(_y4^_r4)) < 0); ctx.R0 = _r4;
            // FUN_0202DD10 gets the sp+620 buffer and R1 = 1. Its result becomes R4, the base that
            // each stored offset below is added to.
            uint _m3 = 1u; ctx.N = (int)_m3 < 0; ctx.Z = _m3 == 0u; ctx.R1 = _m3;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            ctx.R14 = 0x0202E475;
            Recomp.PushActiveCall(0x0202E474);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E474)) return;
            L_0202E474:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E460, 4, true);
            // R4 keeps this block base for the rest of the routine, and it is the value handed
            // back in R0 at the end.
            ctx.R4 = ctx.R0;
            uint _x5 = ctx.R5; uint _y5 = 0u; uint _r5 = _x5 + _y5; ctx.N = (int)_r5 < 0; ctx.Z = _r5 == 0u; ctx.C = _r5 < _x5; ctx.V = ((int)((_x5^_r5)&(_y5^_r5)) < 0); ctx.R0 = _r5;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E084, true);
            ctx.R14 = 0x0202E47D;
            Recomp.PushActiveCall(0x0202E47C);
            Funcs.FUN_0202E084(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E47C)) return;
            L_0202E47C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E460, 2, true) + CPUTiming.FetchCycles(0x0202E480, 2, true);
            ctx.R3 = ctx.R4;
            // The FUN_0202E084 result, computed from the same sp+620 buffer, is stored in the
            // block's second word at R4+4.
            NTRModern.ARM9.Memory.Write32(ctx.R4 + 4, ctx.R0);
            ctx.R2 = 0u;
            // R3 = R4+20 is the first of seven header words, and R2 indexes them from 0.
            ctx.R3 = ctx.R3 + 20;
            L_0202E484:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E480, 4, true);
            // Loop head: cycles and events are checked on each pass, as at every loop head below.
            Recomp.NoteBlock(ctx, 0x0202E484);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E484);
            ctx.R1 = ctx.R2 << 2;
            // Each header word is an offset from the block base. A nonzero word is replaced by
            // offset + R4, while zero stays zero, so an absent item stays null. With R4 =
            // 0x02200000, a stored 0x40 becomes 0x02200040.
            ctx.R0 = Loads.Word(ctx.R3 + ctx.R1);
            uint _c1 = ctx.R0; ctx.Z = _c1 == 0u;
            // Both outcomes of a conditional charge cycles: a taken branch adds JumpCycles for its
            // target, and a fall-through adds the fetch of the extra instructions it runs.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E490, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E480, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                NTRModern.ARM9.Memory.Write32(ctx.R3 + ctx.R1, ctx.R0);
            }
            L_0202E490:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E480, 3, true);
            ctx.R2 = ctx.R2 + 1;
            // Unsigned compare of the incremented index with 7. The loop repeats while C is clear,
            // so R2 runs from 0 to 6 and the last word patched is R4+44, the slot later kept at
            // sp+80.
            uint _c2 = ctx.R2; uint _c3 = 7u; ctx.C = _c2 >= _c3;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E484, true); goto L_0202E484; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E480, 5, true) + CPUTiming.FetchCycles(0x0202E4A0, 3, true);
            ctx.R0 = ctx.R4;
            // sp+104 is first written with R4 and at once overwritten with R4+48; only the second
            // value is read. R4+48 starts the 16-byte entry array, whose count is the byte at
            // R4+8, kept at sp+100.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 104, ctx.R0);
            ctx.R0 = ctx.R0 + 48;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 104, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 8);
            // R7 is the entry index. The jump goes to the loop test at L_0202E534 first, so a
            // count of zero skips the entry body entirely.
            ctx.R7 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 100, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E534, true);
            goto L_0202E534;
            L_0202E4A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4A0, 6, true);
            Recomp.NoteBlock(ctx, 0x0202E4A6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E4A6);
            ctx.R0 = Loads.Word(ctx.R13 + 104);
            ctx.R1 = ctx.R7 << 4;
            // R5 = entry base + R7*16 is the current 16-byte entry. Words 0 and 4 get the same
            // nonzero-offset-plus-R4 treatment as the header words.
            ctx.R5 = ctx.R0 + ctx.R1;
            ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
            uint _c4 = ctx.R0; ctx.Z = _c4 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E4B6, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4A0, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                NTRModern.ARM9.Memory.Write32(ctx.R5, ctx.R0);
            }
            L_0202E4B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R5 + 4);
            uint _c5 = ctx.R0; ctx.Z = _c5 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E4C0, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4A0, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 4, ctx.R0);
            }
            L_0202E4C0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4C0, 3, true);
            // Word 8 of the entry, when nonzero, locates a list. After relocation its first word
            // is a record count, kept at sp+96, and 20-byte records start 4 bytes later, at the
            // address kept at sp+108. A zero word 8 skips the list and goes on to word 12 at
            // L_0202E524.
            ctx.R0 = Loads.Word(ctx.R5 + 8);
            uint _c6 = ctx.R0; ctx.Z = _c6 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E524, true); goto L_0202E524; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4C0, 8, true);
            ctx.R1 = ctx.R0 + ctx.R4;
            NTRModern.ARM9.Memory.Write32(ctx.R5 + 8, ctx.R1);
            ctx.R0 = Loads.Word(ctx.R1);
            // R6 is the record index for this entry's list; the jump to L_0202E51E tests it before
            // the first record, so an empty list does nothing.
            ctx.R6 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 96, ctx.R0);
            ctx.R0 = ctx.R1 + 4;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 108, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E51E, true);
            goto L_0202E51E;
            L_0202E4D6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4C0, 5, true) + CPUTiming.FetchCycles(0x0202E4E0, 3, true);
            Recomp.NoteBlock(ctx, 0x0202E4D6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E4D6);
            // sp+92 is the word index j inside one record, starting at 0. sp+88 is the record
            // address, the list base + R6*20: record 2 starts 40 bytes past the address at sp+108.
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 92, ctx.R0);
            ctx.R0 = 20u;
            ctx.R1 = ctx.R6;
            uint _p0 = ctx.R0 * ctx.R1; ctx.R1 = _p0;
            ctx.R0 = Loads.Word(ctx.R13 + 108);
            ctx.R0 = ctx.R0 + ctx.R1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 88, ctx.R0);
            L_0202E4E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4E0, 9, true);
            Recomp.NoteBlock(ctx, 0x0202E4E6);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E4E6);
            ctx.R0 = Loads.Word(ctx.R13 + 92);
            ctx.R1 = Loads.Word(ctx.R13 + 88);
            ctx.R0 = ctx.R0 << 2;
            // j*4 is kept at sp+20 because it is needed three times: here to load the record word,
            // for the header slot, and for the store back.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 20, ctx.R0);
            ctx.R1 = Loads.Word(ctx.R1 + ctx.R0);
            ctx.R0 = 0u;
            // NOT of zero gives 0xFFFFFFFF. A record word equal to it is replaced by 0 at
            // L_0202E50A, and any other word is passed to FUN_0201EA5C.
            ctx.R0 = ~ctx.R0;
            uint _c7 = ctx.R1 - ctx.R0; ctx.Z = _c7 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E50A, true); goto L_0202E50A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E4E0, 4, true) + CPUTiming.FetchCycles(0x0202E500, 1, true);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            uint _x6 = ctx.R4; uint _y6 = ctx.R0; uint _r6 = _x6 + _y6; ctx.N = (int)_r6 < 0; ctx.Z = _r6 == 0u; ctx.C = _r6 < _x6; ctx.V = ((int)((_x6^_r6)&(_y6^_r6)) < 0); ctx.R0 = _r6;
            // The first argument of FUN_0201EA5C is the word at R4+24+j*4, which is one of the
            // relocated header slots 1-5, so record word j pairs with slot j+1 (for j = 2 that is
            // R4+32). The record word itself stays in R1 as the second argument.
            ctx.R0 = Loads.Word(ctx.R0 + 24);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA5C, true);
            ctx.R14 = 0x0202E503;
            Recomp.PushActiveCall(0x0202E502);
            Funcs.FUN_0201EA5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E502)) return;
            L_0202E502:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E500, 4, true);
            ctx.R2 = Loads.Word(ctx.R13 + 88);
            ctx.R1 = Loads.Word(ctx.R13 + 20);
            // The FUN_0201EA5C result overwrites the record word in place, at record + j*4.
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E512, true);
            goto L_0202E512;
            L_0202E50A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E500, 4, true);
            ctx.R1 = Loads.Word(ctx.R13 + 88);
            ctx.R0 = Loads.Word(ctx.R13 + 20);
            ctx.R2 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + ctx.R0, ctx.R2);
            L_0202E512:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E500, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 92);
            ctx.R0 = ctx.R0 + 1;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 92, ctx.R0);
            // Signed compare of the incremented j with 5. The branch back runs while N differs
            // from V, the signed less-than test, so j runs from 0 to 4 and each record has five
            // words handled.
            uint _x7 = ctx.R0; uint _y7 = 5u; uint _r7 = _x7 - _y7; ctx.N = (int)_r7 < 0; ctx.V = ((int)((_x7^_y7)&(_x7^_r7)) < 0);
            if (ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E4E6, true); goto L_0202E4E6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E500, 1, true);
            // Next record. This increment sits just before the record-count test, so the flow from
            // the last word of a record lands on the test directly.
            ctx.R6 = ctx.R6 + 1;
            L_0202E51E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E500, 1, true) + CPUTiming.FetchCycles(0x0202E520, 2, true);
            ctx.R0 = Loads.Word(ctx.R13 + 96);
            // Unsigned record-index test against the count from sp+96; the body at L_0202E4D6 runs
            // while R6 is below it.
            uint _c8 = ctx.R6; uint _c9 = ctx.R0; ctx.C = _c8 >= _c9;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E4D6, true); goto L_0202E4D6; }
            L_0202E524:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E520, 3, true);
            // Word 12 of the entry gets the nonzero-offset-plus-R4 treatment last. It is reached
            // whether or not word 8 was zero.
            ctx.R0 = Loads.Word(ctx.R5 + 12);
            uint _c10 = ctx.R0; ctx.Z = _c10 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E52E, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E520, 2, true);
                ctx.R0 = ctx.R0 + ctx.R4;
                NTRModern.ARM9.Memory.Write32(ctx.R5 + 12, ctx.R0);
            }
            L_0202E52E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E520, 3, true);
            // The entry index is kept to 8 bits: shifting left and then right by 24 keeps the low
            // byte, so 255 + 1 would become 0. The limit at sp+100 is itself a byte, so the index
            // stops below it before any wrap.
            ctx.R0 = ctx.R7 + 1;
            ctx.R0 = ctx.R0 << 24;
            ctx.R7 = ctx.R0 >> 24;
            L_0202E534:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E520, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 100);
            // Unsigned test R7 >= count; the entry body at L_0202E4A6 runs while C is clear.
            uint _x8 = ctx.R7; uint _y8 = ctx.R0; uint _r8 = _x8 - _y8; ctx.N = (int)_r8 < 0; ctx.Z = _r8 == 0u; ctx.C = _x8 >= _y8; ctx.V = ((int)((_x8^_y8)&(_x8^_r8)) < 0);
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E4A6, true); goto L_0202E4A6; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E520, 3, true);
            // Once all entries are patched, relocated header slot 0 (R4+20) is passed to
            // FUN_0201E5A4.
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201E5A4, true);
            ctx.R14 = 0x0202E541;
            Recomp.PushActiveCall(0x0202E540);
            Funcs.FUN_0201E5A4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E540)) return;
            L_0202E540:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E540, 4, true);
            ctx.R1 = Loads.Halfword(ctx.R4 + 10);
            ctx.R0 = 8u;
            // Bit 3 (mask 8) of the halfword at R4+10 gates the matching pass from L_0202E54A and
            // the FUN_02026CE8 call after it. With the bit clear, control jumps to L_0202E718 and
            // skips both.
            uint _band0 = ctx.R0 & ctx.R1; ctx.N = (int)_band0 < 0; ctx.Z = _band0 == 0u;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E54A, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E540, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E718, true);
                goto L_0202E718;
            }
            L_0202E54A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E540, 9, true);
            ctx.R0 = Loads.Word(ctx.R4 + 44);
            ctx.R6 = ctx.R13 + 620;
            // sp+80 keeps relocated header slot 6 (R4+44). Its first word is used as a row count,
            // and the words from +4 on receive one FUN_020234A0 result per row.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 80, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E74C);
            // FUN_0202D984 is called a second time on the sp+620 buffer, now with the constant
            // 0x020FB004 and R2 = 1. R5 = 1 is set alongside for the subtraction below.
            ctx.R1 = 0x020FB004;
            uint _x9 = ctx.R6; uint _y9 = 0u; uint _r9 = _x9 + _y9; ctx.C = _r9 < _x9; ctx.V = ((int)((_x9^_r9)&(_y9^_r9)) < 0); ctx.R0 = _r9;
            ctx.R5 = 1u;
            uint _m4 = 1u; ctx.N = (int)_m4 < 0; ctx.Z = _m4 == 0u; ctx.R2 = _m4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D984, true);
            ctx.R14 = 0x0202E55D;
            Recomp.PushActiveCall(0x0202E55C);
            Funcs.FUN_0202D984(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E55C)) return;
            L_0202E55C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E540, 2, true) + CPUTiming.FetchCycles(0x0202E560, 2, true);
            ctx.R0 = ctx.R6;
            // R1 = 1 - 2 = 0xFFFFFFFF, leaving N set and Z, C and V clear. FUN_0202DD10 is called
            // with that value and the sp+620 buffer. Its result, kept at sp+84, is used as a table
            // of 16-byte rows below and is later handed to FUN_02026CE8.
            uint _x10 = ctx.R5; uint _y10 = 2u; uint _r10 = _x10 - _y10; ctx.N = (int)_r10 < 0; ctx.Z = _r10 == 0u; ctx.C = _x10 >= _y10; ctx.V = ((int)((_x10^_y10)&(_x10^_r10)) < 0); ctx.R1 = _r10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202DD10, true);
            ctx.R14 = 0x0202E565;
            Recomp.PushActiveCall(0x0202E564);
            Funcs.FUN_0202DD10(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E564)) return;
            L_0202E564:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E560, 5, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 84, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 8);
            ctx.R7 = 0u;
            // R12 holds the entry count for this pass. No FUN_ routine is called inside the pass,
            // and the test at L_0202E610 compares R7 against it directly.
            ctx.R12 = ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E610, true);
            goto L_0202E610;
            L_0202E56E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E560, 6, true);
            Recomp.NoteBlock(ctx, 0x0202E56E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E56E);
            ctx.R0 = ctx.R7 << 4;
            ctx.R0 = ctx.R4 + ctx.R0;
            // R4 + R7*16 + 56 is word 8 of entry R7, the list address relocated earlier. It is
            // kept at sp+76, and zero skips to L_0202E60E, which only advances R7.
            ctx.R0 = Loads.Word(ctx.R0 + 56);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 76, ctx.R0);
            uint _c11 = ctx.R0; ctx.Z = _c11 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E60E, true); goto L_0202E60E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E560, 3, true) + CPUTiming.FetchCycles(0x0202E580, 1, true);
            ctx.R0 = Loads.Word(ctx.R0);
            ctx.R6 = 0u;
            // The list's first word is its record count, kept at sp+72; R6 walks the records from
            // 0.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 72, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E608, true);
            goto L_0202E608;
            L_0202E582:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E580, 9, true);
            Recomp.NoteBlock(ctx, 0x0202E582);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E582);
            ctx.R0 = 20u;
            ctx.R1 = ctx.R6;
            uint _p1 = ctx.R0 * ctx.R1; ctx.R1 = _p1;
            ctx.R0 = Loads.Word(ctx.R13 + 76);
            ctx.R0 = ctx.R0 + ctx.R1;
            // The address list + R6*20 + 16 is record word 3, because records start 4 bytes into
            // the list. That word holds what FUN_0201EA5C produced, or 0. Record 1 reads list+36.
            // A zero there skips the record.
            ctx.R0 = Loads.Word(ctx.R0 + 16);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 68, ctx.R0);
            uint _c12 = ctx.R0; ctx.Z = _c12 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E606, true); goto L_0202E606; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E580, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R1 = 0u;
            ctx.R0 = Loads.Word(ctx.R0);
            // The row count comes from the first word of the sp+80 slot and is stored at sp+64. R1
            // is the row index, and it is also the value written into matched records.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 64, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E600, true);
            goto L_0202E600;
            L_0202E59E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E580, 1, true) + CPUTiming.FetchCycles(0x0202E5A0, 12, true);
            Recomp.NoteBlock(ctx, 0x0202E59E);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E59E);
            ctx.R0 = Loads.Word(ctx.R13 + 84);
            ctx.R2 = ctx.R1 << 4;
            // R2 = table at sp+84 + R1*16 is the current row, and R0/R3 start on the object from
            // sp+68.
            ctx.R2 = ctx.R0 + ctx.R2;
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R3 = Loads.Halfword(ctx.R0 + 8);
            ctx.R0 = ctx.R0 + ctx.R3;
            // The halfword at +8 of the object from sp+68 is an offset to its own 16-byte records,
            // whose start is kept at sp+60; the byte at +6 is their count, kept at sp+52. If the
            // halfword is 0x20, the records start 32 bytes past the object. sp+56 is the record
            // index k.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 60, ctx.R0);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 68);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 6);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 52, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E5F6, true);
            goto L_0202E5F6;
            L_0202E5B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5A0, 4, true) + CPUTiming.FetchCycles(0x0202E5C0, 4, true);
            Recomp.NoteBlock(ctx, 0x0202E5B8);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E5B8);
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            ctx.R3 = Loads.Word(ctx.R13 + 60);
            ctx.R5 = ctx.R0 << 4;
            ctx.R0 = Loads.Word(ctx.R13 + 60);
            ctx.R0 = ctx.R0 + ctx.R5;
            // Record k sits at sp+60's address + k*16; R0 keeps its address while R5 takes its
            // first word. A zero first word is never matched.
            ctx.R5 = Loads.Word(ctx.R3 + ctx.R5);
            uint _c13 = ctx.R5; ctx.Z = _c13 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E5EC, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5C0, 3, true);
                ctx.R3 = Loads.Word(ctx.R2);
                // A record matches the row only if all four words at offsets 0, 4, 8 and 12 are
                // equal, and the first difference branches to L_0202E5EC. On a match, the record's
                // first word is cleared and its second word is set to the row index R1. Because a
                // zero first word is skipped, a later row cannot match that record again.
                uint _c14 = ctx.R5 - ctx.R3; ctx.Z = _c14 == 0u;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E5EC, true); }
                else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5C0, 4, true);
                    ctx.R5 = Loads.Word(ctx.R0 + 4);
                    ctx.R3 = Loads.Word(ctx.R2 + 4);
                    uint _c15 = ctx.R5 - ctx.R3; ctx.Z = _c15 == 0u;
                    if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E5EC, true); }
                    else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5C0, 4, true);
                        ctx.R5 = Loads.Word(ctx.R0 + 8);
                        ctx.R3 = Loads.Word(ctx.R2 + 8);
                        uint _c16 = ctx.R5 - ctx.R3; ctx.Z = _c16 == 0u;
                        if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E5EC, true); }
                        else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5C0, 1, true) + CPUTiming.FetchCycles(0x0202E5E0, 3, true);
                            ctx.R5 = Loads.Word(ctx.R0 + 12);
                            ctx.R3 = Loads.Word(ctx.R2 + 12);
                            uint _c17 = ctx.R5 - ctx.R3; ctx.Z = _c17 == 0u;
                            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E5EC, true); }
                            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5E0, 3, true);
                                ctx.R3 = 0u;
                                NTRModern.ARM9.Memory.Write32(ctx.R0, ctx.R3);
                                NTRModern.ARM9.Memory.Write32(ctx.R0 + 4, ctx.R1);
                            }
                        }
                    }
                }
            }
            L_0202E5EC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5E0, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 56);
            ctx.R0 = ctx.R0 + 1;
            ctx.R0 = ctx.R0 << 24;
            // The record index is kept to 8 bits in the same way as R7, and its limit at sp+52 is
            // a byte, so it never wraps.
            ctx.R0 = ctx.R0 >> 24;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 56, ctx.R0);
            L_0202E5F6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5E0, 4, true);
            ctx.R3 = Loads.Word(ctx.R13 + 56);
            ctx.R0 = Loads.Word(ctx.R13 + 52);
            // Unsigned loop tests from the inside out: records against sp+52, rows (R1) against
            // sp+64 at L_0202E600, list records (R6) against sp+72 at L_0202E608, and entries (R7)
            // against R12 at L_0202E610. Each increment sits just before its test, so the skip
            // branches to L_0202E606 and L_0202E60E also advance the right counter.
            uint _c18 = ctx.R3; uint _c19 = ctx.R0; ctx.C = _c18 >= _c19;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E5B8, true); goto L_0202E5B8; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E5E0, 1, true);
            ctx.R1 = ctx.R1 + 1;
            L_0202E600:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E600, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 64);
            uint _c20 = ctx.R1; uint _c21 = ctx.R0; ctx.C = _c20 >= _c21;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E59E, true); goto L_0202E59E; }
            L_0202E606:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E600, 1, true);
            ctx.R6 = ctx.R6 + 1;
            L_0202E608:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E600, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 72);
            uint _c22 = ctx.R6; uint _c23 = ctx.R0; ctx.C = _c22 >= _c23;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E582, true); goto L_0202E582; }
            L_0202E60E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E600, 1, true);
            ctx.R7 = ctx.R7 + 1;
            L_0202E610:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E600, 3, true);
            ctx.R0 = ctx.R12;
            uint _c24 = ctx.R7; uint _c25 = ctx.R0; ctx.C = _c24 >= _c25;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E56E, true); goto L_0202E56E; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E600, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 16);
            // Once the matching pass is done, a nonzero saved R3 (sp+16) sets bit 14 of the
            // halfword at R4+10 and skips the word-list fill, going to FUN_02026CE8 at L_0202E712.
            // A zero R3 falls through to L_0202E628.
            uint _x11 = ctx.R0; uint _y11 = 0u; uint _r11 = _x11 - _y11; ctx.Z = _r11 == 0u; ctx.V = ((int)((_x11^_y11)&(_x11^_r11)) < 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E628, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E600, 2, true) + CPUTiming.FetchCycles(0x0202E620, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R4 + 10);
                ctx.R0 = 1u;
                // R0 = 1 << 14 = 0x4000. The OR is stored with a 16-bit write, so register bits
                // above 15 are dropped: a halfword of 0x0008 becomes 0x4008.
                uint _s0 = ctx.R0 << 14; ctx.C = (ctx.R0 & 0x00040000u) != 0u;
                ctx.R0 = _s0;
                uint _o0 = ctx.R0 | ctx.R1; ctx.N = (int)_o0 < 0; ctx.Z = _o0 == 0u;
                ctx.R0 = _o0;
                NTRModern.ARM9.Memory.Write16(ctx.R4 + 10, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E712, true);
                goto L_0202E712;
            }
            L_0202E628:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E620, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // The saved R2 at sp+12 picks the variant. A nonzero value goes through FUN_0200FBC4,
            // which gets the sp+356 buffer, the constant 0x020FB027, sp+420 and R2 itself. Zero
            // works on sp+420 directly at L_0202E6BE.
            uint _x12 = ctx.R0; uint _y12 = 0u; uint _r12 = _x12 - _y12; ctx.N = (int)_r12 < 0; ctx.Z = _r12 == 0u; ctx.C = _x12 >= _y12; ctx.V = ((int)((_x12^_y12)&(_x12^_r12)) < 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E6BE, true); goto L_0202E6BE; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E620, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E750);
            ctx.R1 = 0x020FB027;
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R13 + 356;
            ctx.R2 = ctx.R13 + 420;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x0202E63B;
            Recomp.PushActiveCall(0x0202E63A);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E63A)) return;
            L_0202E63A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E620, 3, true);
            ctx.R0 = ctx.R13 + 356;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20, true);
            ctx.R14 = 0x0202E641;
            Recomp.PushActiveCall(0x0202E640);
            // FUN_0200FD20's result for sp+356 is saved at sp+112 and later added to the sp+356
            // address, so each row's FUN_0202D55C call writes at that offset and not at the buffer
            // start.
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E640)) return;
            L_0202E640:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E640, 10, true);
            ctx.R5 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 112, ctx.R0);
            // The words at sp+0 and sp+4 are where the ARM calling convention puts a fifth and a
            // sixth argument; both are zero before each FUN_0202D55C call. This call fills sp+292
            // from sp+420 with the constant 0x020FB033 and R3 = 0.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E754);
            ctx.R2 = 0x020FB033;
            ctx.R0 = ctx.R13 + 292;
            ctx.R1 = ctx.R13 + 420;
            uint _m5 = 0u; ctx.N = (int)_m5 < 0; ctx.Z = _m5 == 0u; ctx.R3 = _m5;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R5);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D55C, true);
            ctx.R14 = 0x0202E655;
            Recomp.PushActiveCall(0x0202E654);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E654)) return;
            L_0202E654:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E640, 3, true);
            ctx.R0 = ctx.R13 + 292;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20, true);
            ctx.R14 = 0x0202E65B;
            Recomp.PushActiveCall(0x0202E65A);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E65A)) return;
            L_0202E65A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E640, 3, true) + CPUTiming.FetchCycles(0x0202E660, 1, true);
            // sp+116 keeps FUN_0200FD20's result for sp+292 and is used the same way as sp+112. R7
            // becomes the row count from the first word of the sp+80 slot, and R5 the row index.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 116, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R7 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E6B8, true);
            goto L_0202E6B8;
            L_0202E662:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E660, 13, true);
            Recomp.NoteBlock(ctx, 0x0202E662);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E662);
            ctx.R0 = 0u;
            // Both stack-argument words are zeroed again before each call, because they are the
            // words the callee may take as its fifth and sixth arguments.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 112);
            ctx.R1 = ctx.R13 + 356;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 84);
            // R6 = R5*16 keeps the row offset for the second FUN_0202D55C call, since R1 is
            // rebuilt from sp+84 between the calls.
            ctx.R6 = ctx.R5 << 4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E758);
            ctx.R2 = 0x020FB039;
            // R1 = row address sp+84's table + R5*16, and R2 = constant 0x020FB039. The first call
            // writes at sp+356 + the value at sp+112; the second writes at sp+292 + the value at
            // sp+116. With sp+112 holding 6 and row 2, the first call writes from sp+362 and reads
            // the row at table+32.
            uint _x13 = ctx.R1; uint _y13 = ctx.R6; uint _r13 = _x13 + _y13; ctx.C = _r13 < _x13; ctx.V = ((int)((_x13^_r13)&(_y13^_r13)) < 0); ctx.R1 = _r13;
            uint _m6 = 0u; ctx.N = (int)_m6 < 0; ctx.Z = _m6 == 0u; ctx.R3 = _m6;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D55C, true);
            ctx.R14 = 0x0202E67D;
            Recomp.PushActiveCall(0x0202E67C);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E67C)) return;
            L_0202E67C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E660, 2, true) + CPUTiming.FetchCycles(0x0202E680, 10, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 116);
            ctx.R1 = ctx.R13 + 292;
            ctx.R0 = ctx.R1 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R13 + 84);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E758);
            ctx.R2 = 0x020FB039;
            uint _x14 = ctx.R1; uint _y14 = ctx.R6; uint _r14 = _x14 + _y14; ctx.C = _r14 < _x14; ctx.V = ((int)((_x14^_r14)&(_y14^_r14)) < 0); ctx.R1 = _r14;
            uint _m7 = 0u; ctx.N = (int)_m7 < 0; ctx.Z = _m7 == 0u; ctx.R3 = _m7;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D55C, true);
            ctx.R14 = 0x0202E695;
            Recomp.PushActiveCall(0x0202E694);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E694)) return;
            L_0202E694:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E680, 4, true);
            ctx.R0 = ctx.R13 + 356;
            // FUN_0202D504 is given sp+356 and R1 = 0. A nonzero result keeps sp+356 as R1 for
            // FUN_020234A0, and zero switches R1 to sp+292.
            uint _m8 = 0u; ctx.N = (int)_m8 < 0; ctx.Z = _m8 == 0u; ctx.R1 = _m8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504, true);
            ctx.R14 = 0x0202E69D;
            Recomp.PushActiveCall(0x0202E69C);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E69C)) return;
            L_0202E69C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E680, 2, true) + CPUTiming.FetchCycles(0x0202E6A0, 1, true);
            ctx.R1 = ctx.R13 + 356;
            uint _x15 = ctx.R0; uint _y15 = 0u; uint _r15 = _x15 - _y15; ctx.Z = _r15 == 0u; ctx.C = _x15 >= _y15; ctx.V = ((int)((_x15^_y15)&(_x15^_r15)) < 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E6A4, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6A0, 1, true);
                ctx.R1 = ctx.R13 + 292;
            }
            L_0202E6A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6A0, 5, true);
            // FUN_020234A0 gets the saved incoming R1 from sp+8, the chosen buffer, R2 = 1 and R3
            // = 0.
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = 1u;
            uint _m9 = 0u; ctx.N = (int)_m9 < 0; ctx.Z = _m9 == 0u; ctx.R3 = _m9;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020234A0, true);
            ctx.R14 = 0x0202E6AF;
            Recomp.PushActiveCall(0x0202E6AE);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E6AE)) return;
            L_0202E6AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6A0, 5, true);
            // The FUN_020234A0 result goes to the sp+80 slot + 4 + R5*4, one word per row after
            // the count word; row 3 writes slot+16. The offset is taken from R5 before R5 is
            // incremented.
            ctx.R2 = ctx.R5 << 2;
            ctx.R1 = Loads.Word(ctx.R13 + 80);
            ctx.R5 = ctx.R5 + 1;
            ctx.R1 = ctx.R1 + ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 4, ctx.R0);
            L_0202E6B8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6A0, 2, true);
            // Unsigned row test R5 < R7. A row count of zero skips the fill and goes straight to
            // FUN_02026CE8.
            uint _x16 = ctx.R5; uint _y16 = ctx.R7; uint _r16 = _x16 - _y16; ctx.N = (int)_r16 < 0; ctx.Z = _r16 == 0u; ctx.C = _x16 >= _y16; ctx.V = ((int)((_x16^_y16)&(_x16^_r16)) < 0);
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E662, true); goto L_0202E662; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6A0, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E712, true);
            goto L_0202E712;
            L_0202E6BE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6A0, 1, true) + CPUTiming.FetchCycles(0x0202E6C0, 2, true);
            ctx.R0 = ctx.R13 + 420;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20, true);
            ctx.R14 = 0x0202E6C5;
            Recomp.PushActiveCall(0x0202E6C4);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E6C4)) return;
            L_0202E6C4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6C0, 6, true);
            // Zero-R2 variant: R7 keeps FUN_0200FD20's result for sp+420. FUN_0200FD34 is called
            // at sp+420 + R7 with the constant 0x020FB033.
            ctx.R7 = ctx.R0;
            ctx.R0 = ctx.R13 + 420;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E754);
            ctx.R1 = 0x020FB033;
            uint _x17 = ctx.R0; uint _y17 = ctx.R7; uint _r17 = _x17 + _y17; ctx.N = (int)_r17 < 0; ctx.Z = _r17 == 0u; ctx.C = _r17 < _x17; ctx.V = ((int)((_x17^_r17)&(_y17^_r17)) < 0); ctx.R0 = _r17;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x0202E6D1;
            Recomp.PushActiveCall(0x0202E6D0);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E6D0)) return;
            L_0202E6D0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6C0, 5, true);
            // FUN_0200FD34's result is kept at sp+120. R6 becomes the row count from the sp+80
            // slot's first word, and R5 the row index.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 120, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 80);
            ctx.R5 = 0u;
            ctx.R6 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E708, true);
            goto L_0202E708;
            L_0202E6DA:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6C0, 3, true) + CPUTiming.FetchCycles(0x0202E6E0, 9, true);
            Recomp.NoteBlock(ctx, 0x0202E6DA);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E6DA);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0);
            // For each row, R0 is sp+120's value + 5, R1 is the row address sp+84's table + R5*16,
            // R2 is the constant 0x020FB020, and R3 and both stack words are zero. If sp+120 holds
            // A, FUN_0202D55C writes from A + 5.
            ctx.R0 = Loads.Word(ctx.R13 + 120);
            ctx.R1 = Loads.Word(ctx.R13 + 84);
            ctx.R2 = ctx.R5 << 4;
            ctx.R1 = ctx.R1 + ctx.R2;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E75C);
            ctx.R2 = 0x020FB020;
            uint _x18 = ctx.R0; uint _y18 = 5u; uint _r18 = _x18 + _y18; ctx.C = _r18 < _x18; ctx.V = ((int)((_x18^_r18)&(_y18^_r18)) < 0); ctx.R0 = _r18;
            uint _m10 = 0u; ctx.N = (int)_m10 < 0; ctx.Z = _m10 == 0u; ctx.R3 = _m10;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D55C, true);
            ctx.R14 = 0x0202E6F3;
            Recomp.PushActiveCall(0x0202E6F2);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E6F2)) return;
            L_0202E6F2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6E0, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            // This variant always passes sp+420 itself to FUN_020234A0; there is no FUN_0202D504
            // choice here.
            ctx.R1 = ctx.R13 + 420;
            ctx.R2 = 1u;
            uint _m11 = 0u; ctx.N = (int)_m11 < 0; ctx.Z = _m11 == 0u; ctx.R3 = _m11;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020234A0, true);
            ctx.R14 = 0x0202E6FF;
            Recomp.PushActiveCall(0x0202E6FE);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E6FE)) return;
            L_0202E6FE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E6E0, 1, true) + CPUTiming.FetchCycles(0x0202E700, 4, true);
            // The same per-row store as the other variant: the result goes to slot + 4 + R5*4,
            // using R5 before the increment.
            ctx.R2 = ctx.R5 << 2;
            ctx.R1 = Loads.Word(ctx.R13 + 80);
            ctx.R5 = ctx.R5 + 1;
            ctx.R1 = ctx.R1 + ctx.R2;
            NTRModern.ARM9.Memory.Write32(ctx.R1 + 4, ctx.R0);
            L_0202E708:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E700, 2, true);
            // Unsigned row test against R6; a zero count goes straight to the byte store after the
            // loop.
            uint _x19 = ctx.R5; uint _y19 = ctx.R6; uint _r19 = _x19 - _y19; ctx.C = _x19 >= _y19; ctx.V = ((int)((_x19^_y19)&(_x19^_r19)) < 0);
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E6DA, true); goto L_0202E6DA; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E700, 3, true);
            uint _m12 = 0u; ctx.N = (int)_m12 < 0; ctx.Z = _m12 == 0u; ctx.R1 = _m12;
            ctx.R0 = ctx.R13 + 420;
            // After the rows, a zero byte is written at sp+420 + R7, the offset FUN_0200FD20
            // returned before the FUN_0200FD34 call. The byte at that offset is therefore zero
            // again before sp+420 is used by later steps.
            NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R7, (byte)ctx.R1);
            L_0202E712:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E700, 3, true);
            // FUN_02026CE8 gets the sp+84 table. It is reached from both fill variants and from
            // the bit-14 path, but not when bit 3 at R4+10 was clear.
            ctx.R0 = Loads.Word(ctx.R13 + 84);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
            ctx.R14 = 0x0202E719;
            Recomp.PushActiveCall(0x0202E718);
            Funcs.FUN_02026CE8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E718)) return;
            L_0202E718:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E700, 3, true);
            // All paths that do not unwind arrive here. Relocated header slot 0 (R4+20) goes to
            // FUN_0201EA2C, and its result at sp+48 is the first argument of FUN_0202E8F0 for each
            // entry below.
            ctx.R0 = Loads.Word(ctx.R4 + 20);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0201EA2C, true);
            ctx.R14 = 0x0202E71F;
            Recomp.PushActiveCall(0x0202E71E);
            Funcs.FUN_0201EA2C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E71E)) return;
            L_0202E71E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E700, 1, true) + CPUTiming.FetchCycles(0x0202E720, 3, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 48, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 12);
            // The saved R2 at sp+12 picks the variant again for this second pass; zero goes to
            // L_0202E818.
            uint _x20 = ctx.R0; uint _y20 = 0u; uint _r20 = _x20 - _y20; ctx.N = (int)_r20 < 0; ctx.Z = _r20 == 0u; ctx.C = _x20 >= _y20; ctx.V = ((int)((_x20^_y20)&(_x20^_r20)) < 0);
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E818, true); goto L_0202E818; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E720, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E750);
            ctx.R1 = 0x020FB027;
            // The nonzero variant: FUN_0200FBC4 fills sp+228 with the same arguments the earlier
            // sp+356 call used. FUN_0200FD20 then gives an offset into it, kept at sp+124.
            ctx.R3 = Loads.Word(ctx.R13 + 12);
            ctx.R0 = ctx.R13 + 228;
            ctx.R2 = ctx.R13 + 420;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FBC4, true);
            ctx.R14 = 0x0202E733;
            Recomp.PushActiveCall(0x0202E732);
            Funcs.FUN_0200FBC4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E732)) return;
            L_0202E732:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E720, 3, true);
            ctx.R0 = ctx.R13 + 228;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20, true);
            ctx.R14 = 0x0202E739;
            Recomp.PushActiveCall(0x0202E738);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E738)) return;
            L_0202E738:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E720, 4, true) + CPUTiming.FetchCycles(0x0202E740, 1, true);
            ctx.R6 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 124, ctx.R0);
            // The first stack argument is zeroed here and the second inside L_0202E760. R2 =
            // 0x020FB033 is set before the label and carries into the FUN_0202D55C call that fills
            // sp+164 from sp+420.
            NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R6);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E754);
            ctx.R2 = 0x020FB033;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E760, true);
            L_0202E760:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E760, 6, true);
            ctx.R0 = ctx.R13 + 164;
            ctx.R1 = ctx.R13 + 420;
            uint _m13 = 0u; ctx.N = (int)_m13 < 0; ctx.Z = _m13 == 0u; ctx.R3 = _m13;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R6);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D55C, true);
            ctx.R14 = 0x0202E76D;
            Recomp.PushActiveCall(0x0202E76C);
            Funcs.FUN_0202D55C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E76C)) return;
            L_0202E76C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E760, 3, true);
            ctx.R0 = ctx.R13 + 164;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20, true);
            ctx.R14 = 0x0202E773;
            Recomp.PushActiveCall(0x0202E772);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E772)) return;
            L_0202E772:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E760, 4, true);
            // sp+128 keeps FUN_0200FD20's offset into sp+164. The entry count byte at R4+8 is
            // spilled to sp+44 for the test at L_0202E810, and R6 is the entry index from 0.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 128, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 8);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 44, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E810, true);
            goto L_0202E810;
            L_0202E77A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E760, 3, true) + CPUTiming.FetchCycles(0x0202E780, 1, true);
            Recomp.NoteBlock(ctx, 0x0202E77A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E77A);
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            // For entry R6, FUN_0202E8F0 gets sp+48's value and the index. Its R0 result is not
            // touched before FUN_0202E8DC is called, and FUN_0202E8DC's result is saved at sp+40
            // as the first argument for each record.
            uint _x21 = ctx.R6; uint _y21 = 0u; uint _r21 = _x21 + _y21; ctx.N = (int)_r21 < 0; ctx.Z = _r21 == 0u; ctx.C = _r21 < _x21; ctx.V = ((int)((_x21^_r21)&(_y21^_r21)) < 0); ctx.R1 = _r21;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8F0, true);
            ctx.R14 = 0x0202E783;
            Recomp.PushActiveCall(0x0202E782);
            Funcs.FUN_0202E8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E782)) return;
            L_0202E782:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E780, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8DC, true);
            ctx.R14 = 0x0202E787;
            Recomp.PushActiveCall(0x0202E786);
            Funcs.FUN_0202E8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E786)) return;
            L_0202E786:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E780, 10, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 40, ctx.R0);
            ctx.R0 = ctx.R6 << 4;
            ctx.R0 = ctx.R4 + ctx.R0;
            // Word 0 of entry R6 (R4 + R6*16 + 48), relocated earlier, locates a list. Its first
            // word is a count, kept at sp+36, and its 8-byte records start 4 bytes later, at the
            // address kept at sp+132.
            ctx.R1 = Loads.Word(ctx.R0 + 48);
            ctx.R5 = 0u;
            ctx.R0 = Loads.Word(ctx.R1);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 36, ctx.R0);
            ctx.R0 = ctx.R1 + 4;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 132, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E808, true);
            goto L_0202E808;
            L_0202E79A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E780, 3, true) + CPUTiming.FetchCycles(0x0202E7A0, 6, true);
            Recomp.NoteBlock(ctx, 0x0202E79A);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E79A);
            ctx.R1 = Loads.Word(ctx.R13 + 132);
            ctx.R0 = ctx.R5 << 3;
            // R7 is the address of record R5, and sp+136 keeps its byte offset R5*8. FUN_0202E374
            // gets sp+40's value, the index and the address sp+552, and its result is saved at
            // sp+140.
            ctx.R7 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 136, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            uint _x22 = ctx.R5; uint _y22 = 0u; uint _r22 = _x22 + _y22; ctx.N = (int)_r22 < 0; ctx.Z = _r22 == 0u; ctx.C = _r22 < _x22; ctx.V = ((int)((_x22^_r22)&(_y22^_r22)) < 0); ctx.R1 = _r22;
            ctx.R2 = ctx.R13 + 552;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E374, true);
            ctx.R14 = 0x0202E7AD;
            Recomp.PushActiveCall(0x0202E7AC);
            Funcs.FUN_0202E374(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E7AC)) return;
            L_0202E7AC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7A0, 5, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 140, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 40);
            uint _x23 = ctx.R5; uint _y23 = 0u; uint _r23 = _x23 + _y23; ctx.N = (int)_r23 < 0; ctx.Z = _r23 == 0u; ctx.C = _r23 < _x23; ctx.V = ((int)((_x23^_r23)&(_y23^_r23)) < 0); ctx.R1 = _r23;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E90C, true);
            ctx.R14 = 0x0202E7B7;
            Recomp.PushActiveCall(0x0202E7B6);
            Funcs.FUN_0202E90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E7B6)) return;
            L_0202E7B6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7A0, 5, true) + CPUTiming.FetchCycles(0x0202E7C0, 3, true);
            ctx.R2 = Loads.Word(ctx.R13 + 132);
            ctx.R1 = Loads.Word(ctx.R13 + 136);
            // FUN_0202E90C's result for the same index becomes the record's first word, stored at
            // sp+132's address + sp+136, the same address as R7.
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R13 + 140);
            ctx.R0 = ~ctx.R0;
            uint _c26 = ctx.R1 - ctx.R0; ctx.Z = _c26 == 0u;
            // When FUN_0202E374's result is 0xFFFFFFFF, the record's second word is set to 0 at
            // L_0202E802, and the three calls that follow are skipped.
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E802, true); goto L_0202E802; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7C0, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 124);
            ctx.R1 = ctx.R13 + 228;
            // Otherwise FUN_0200FD34 is called twice with the address sp+556, 4 bytes into the
            // area given to FUN_0202E374: once at sp+228 + the value at sp+124, and once at sp+164
            // + the value at sp+128.
            uint _x24 = ctx.R1; uint _y24 = ctx.R0; uint _r24 = _x24 + _y24; ctx.N = (int)_r24 < 0; ctx.Z = _r24 == 0u; ctx.C = _r24 < _x24; ctx.V = ((int)((_x24^_r24)&(_y24^_r24)) < 0); ctx.R0 = _r24;
            ctx.R1 = ctx.R13 + 556;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x0202E7D3;
            Recomp.PushActiveCall(0x0202E7D2);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E7D2)) return;
            L_0202E7D2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7C0, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 128);
            ctx.R1 = ctx.R13 + 164;
            uint _x25 = ctx.R1; uint _y25 = ctx.R0; uint _r25 = _x25 + _y25; ctx.N = (int)_r25 < 0; ctx.Z = _r25 == 0u; ctx.C = _r25 < _x25; ctx.V = ((int)((_x25^_r25)&(_y25^_r25)) < 0); ctx.R0 = _r25;
            ctx.R1 = ctx.R13 + 556;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x0202E7DF;
            Recomp.PushActiveCall(0x0202E7DE);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E7DE)) return;
            L_0202E7DE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7C0, 1, true) + CPUTiming.FetchCycles(0x0202E7E0, 3, true);
            ctx.R0 = ctx.R13 + 228;
            // FUN_0202D504 is given sp+228 and R1 = 0. A nonzero result keeps sp+228 for
            // FUN_020234A0, and zero switches to sp+164.
            uint _m14 = 0u; ctx.N = (int)_m14 < 0; ctx.Z = _m14 == 0u; ctx.R1 = _m14;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D504, true);
            ctx.R14 = 0x0202E7E7;
            Recomp.PushActiveCall(0x0202E7E6);
            Funcs.FUN_0202D504(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E7E6)) return;
            L_0202E7E6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7E0, 3, true);
            ctx.R1 = ctx.R13 + 228;
            uint _x26 = ctx.R0; uint _y26 = 0u; uint _r26 = _x26 - _y26; ctx.Z = _r26 == 0u; ctx.C = _x26 >= _y26; ctx.V = ((int)((_x26^_y26)&(_x26^_r26)) < 0);
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E7EE, true); }
            else { Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7E0, 1, true);
                ctx.R1 = ctx.R13 + 164;
            }
            L_0202E7EE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7E0, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R2 = 1u;
            uint _m15 = 0u; ctx.N = (int)_m15 < 0; ctx.Z = _m15 == 0u; ctx.R3 = _m15;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020234A0, true);
            ctx.R14 = 0x0202E7F9;
            Recomp.PushActiveCall(0x0202E7F8);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E7F8)) return;
            L_0202E7F8:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E7E0, 4, true);
            // FUN_020234A0's result becomes the record's second word at R7+4. The record address
            // is then passed to FUN_0202E928.
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 4, ctx.R0);
            uint _x27 = ctx.R7; uint _y27 = 0u; uint _r27 = _x27 + _y27; ctx.N = (int)_r27 < 0; ctx.Z = _r27 == 0u; ctx.C = _r27 < _x27; ctx.V = ((int)((_x27^_r27)&(_y27^_r27)) < 0); ctx.R0 = _r27;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E928, true);
            ctx.R14 = 0x0202E801;
            Recomp.PushActiveCall(0x0202E800);
            Funcs.FUN_0202E928(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E800)) return;
            L_0202E800:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E806, true);
            goto L_0202E806;
            L_0202E802:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 2, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 4, ctx.R0);
            L_0202E806:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 1, true);
            // Next record. The skip path from the 0xFFFFFFFF test reaches this increment through
            // L_0202E806 as well.
            ctx.R5 = ctx.R5 + 1;
            L_0202E808:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 36);
            // Unsigned record test against the count at sp+36, then entry test against sp+44 at
            // L_0202E810. An empty list or zero entries ends the loop at once.
            uint _c27 = ctx.R5; uint _c28 = ctx.R0; ctx.C = _c27 >= _c28;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E79A, true); goto L_0202E79A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 1, true);
            ctx.R6 = ctx.R6 + 1;
            L_0202E810:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 44);
            uint _x28 = ctx.R6; uint _y28 = ctx.R0; uint _r28 = _x28 - _y28; ctx.C = _x28 >= _y28; ctx.V = ((int)((_x28^_y28)&(_x28^_r28)) < 0);
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E77A, true); goto L_0202E77A; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 1, true);
            // This variant makes no zero-byte store into sp+420 and goes straight to L_0202E8BC.
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8BC, true);
            goto L_0202E8BC;
            L_0202E818:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 3, true);
            ctx.R0 = ctx.R13 + 420;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD20, true);
            ctx.R14 = 0x0202E81F;
            Recomp.PushActiveCall(0x0202E81E);
            Funcs.FUN_0200FD20(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E81E)) return;
            L_0202E81E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E800, 1, true) + CPUTiming.FetchCycles(0x0202E820, 5, true);
            ctx.R1 = ctx.R13 + 420;
            // Zero-R2 variant: sp+144 keeps FUN_0200FD20's offset into sp+420. FUN_0200FD34 is
            // called at that offset with 0x020FB033, and its result is kept at sp+148.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 144, ctx.R0);
            uint _x29 = ctx.R1; uint _y29 = ctx.R0; uint _r29 = _x29 + _y29; ctx.N = (int)_r29 < 0; ctx.Z = _r29 == 0u; ctx.C = _r29 < _x29; ctx.V = ((int)((_x29^_r29)&(_y29^_r29)) < 0); ctx.R0 = _r29;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0202E8D8);
            ctx.R1 = 0x020FB033;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x0202E82B;
            Recomp.PushActiveCall(0x0202E82A);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E82A)) return;
            L_0202E82A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E820, 5, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 148, ctx.R0);
            ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R4 + 8);
            ctx.R6 = 0u;
            // The entry count byte at R4+8 is spilled to sp+32, and R6 walks the entries from 0.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 32, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8AE, true);
            goto L_0202E8AE;
            L_0202E834:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E820, 4, true);
            Recomp.NoteBlock(ctx, 0x0202E834);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E834);
            ctx.R0 = Loads.Word(ctx.R13 + 48);
            // The same per-entry setup as L_0202E77A, with FUN_0202E8DC's result kept at sp+28.
            uint _x30 = ctx.R6; uint _y30 = 0u; uint _r30 = _x30 + _y30; ctx.N = (int)_r30 < 0; ctx.Z = _r30 == 0u; ctx.C = _r30 < _x30; ctx.V = ((int)((_x30^_r30)&(_y30^_r30)) < 0); ctx.R1 = _r30;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8F0, true);
            ctx.R14 = 0x0202E83D;
            Recomp.PushActiveCall(0x0202E83C);
            Funcs.FUN_0202E8F0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E83C)) return;
            L_0202E83C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E820, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8DC, true);
            ctx.R14 = 0x0202E841;
            Recomp.PushActiveCall(0x0202E840);
            Funcs.FUN_0202E8DC(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E840)) return;
            L_0202E840:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E840, 10, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 28, ctx.R0);
            ctx.R0 = ctx.R6 << 4;
            ctx.R0 = ctx.R4 + ctx.R0;
            ctx.R1 = Loads.Word(ctx.R0 + 48);
            ctx.R5 = 0u;
            ctx.R0 = Loads.Word(ctx.R1);
            // The list count is kept at sp+24 and the 8-byte records start at the address kept at
            // sp+152.
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 24, ctx.R0);
            ctx.R0 = ctx.R1 + 4;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 152, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8A6, true);
            goto L_0202E8A6;
            L_0202E854:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E840, 6, true) + CPUTiming.FetchCycles(0x0202E860, 3, true);
            Recomp.NoteBlock(ctx, 0x0202E854);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0202E854);
            ctx.R1 = Loads.Word(ctx.R13 + 152);
            ctx.R0 = ctx.R5 << 3;
            ctx.R7 = ctx.R1 + ctx.R0;
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 156, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            uint _x31 = ctx.R5; uint _y31 = 0u; uint _r31 = _x31 + _y31; ctx.N = (int)_r31 < 0; ctx.Z = _r31 == 0u; ctx.C = _r31 < _x31; ctx.V = ((int)((_x31^_r31)&(_y31^_r31)) < 0); ctx.R1 = _r31;
            // FUN_0202E374 gets sp+28's value, the record index and sp+484; its result is saved at
            // sp+160, and FUN_0202E90C's result becomes the record's first word as before.
            ctx.R2 = ctx.R13 + 484;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E374, true);
            ctx.R14 = 0x0202E867;
            Recomp.PushActiveCall(0x0202E866);
            Funcs.FUN_0202E374(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E866)) return;
            L_0202E866:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E860, 5, true);
            NTRModern.ARM9.Memory.Write32(ctx.R13 + 160, ctx.R0);
            ctx.R0 = Loads.Word(ctx.R13 + 28);
            uint _x32 = ctx.R5; uint _y32 = 0u; uint _r32 = _x32 + _y32; ctx.N = (int)_r32 < 0; ctx.Z = _r32 == 0u; ctx.C = _r32 < _x32; ctx.V = ((int)((_x32^_r32)&(_y32^_r32)) < 0); ctx.R1 = _r32;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E90C, true);
            ctx.R14 = 0x0202E871;
            Recomp.PushActiveCall(0x0202E870);
            Funcs.FUN_0202E90C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E870)) return;
            L_0202E870:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E860, 8, true);
            ctx.R2 = Loads.Word(ctx.R13 + 152);
            ctx.R1 = Loads.Word(ctx.R13 + 156);
            NTRModern.ARM9.Memory.Write32(ctx.R2 + ctx.R1, ctx.R0);
            ctx.R0 = 0u;
            ctx.R1 = Loads.Word(ctx.R13 + 160);
            ctx.R0 = ~ctx.R0;
            // A FUN_0202E374 result of 0xFFFFFFFF zeroes the record's second word at L_0202E8A0,
            // skipping the calls below.
            uint _c29 = ctx.R1 - ctx.R0; ctx.Z = _c29 == 0u;
            if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8A0, true); goto L_0202E8A0; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E880, 5, true);
            ctx.R0 = Loads.Word(ctx.R13 + 148);
            ctx.R1 = ctx.R13 + 488;
            // FUN_0200FD34 gets sp+148's value + 5 and the address sp+488, 4 bytes into the sp+484
            // area given to FUN_0202E374. FUN_020234A0 then always takes sp+420 itself.
            uint _x33 = ctx.R0; uint _y33 = 5u; uint _r33 = _x33 + _y33; ctx.N = (int)_r33 < 0; ctx.Z = _r33 == 0u; ctx.C = _r33 < _x33; ctx.V = ((int)((_x33^_r33)&(_y33^_r33)) < 0); ctx.R0 = _r33;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200FD34, true);
            ctx.R14 = 0x0202E88B;
            Recomp.PushActiveCall(0x0202E88A);
            Funcs.FUN_0200FD34(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E88A)) return;
            L_0202E88A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E880, 6, true);
            ctx.R0 = Loads.Word(ctx.R13 + 8);
            ctx.R1 = ctx.R13 + 420;
            ctx.R2 = 1u;
            uint _m16 = 0u; ctx.N = (int)_m16 < 0; ctx.Z = _m16 == 0u; ctx.R3 = _m16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020234A0, true);
            ctx.R14 = 0x0202E897;
            Recomp.PushActiveCall(0x0202E896);
            Funcs.FUN_020234A0(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E896)) return;
            L_0202E896:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E880, 4, true);
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 4, ctx.R0);
            uint _x34 = ctx.R7; uint _y34 = 0u; uint _r34 = _x34 + _y34; ctx.N = (int)_r34 < 0; ctx.Z = _r34 == 0u; ctx.C = _r34 < _x34; ctx.V = ((int)((_x34^_r34)&(_y34^_r34)) < 0); ctx.R0 = _r34;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E928, true);
            ctx.R14 = 0x0202E89F;
            Recomp.PushActiveCall(0x0202E89E);
            Funcs.FUN_0202E928(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E89E)) return;
            L_0202E89E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E880, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E8A4, true);
            goto L_0202E8A4;
            L_0202E8A0:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8A0, 2, true);
            ctx.R0 = 0u;
            NTRModern.ARM9.Memory.Write32(ctx.R7 + 4, ctx.R0);
            L_0202E8A4:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8A0, 1, true);
            ctx.R5 = ctx.R5 + 1;
            L_0202E8A6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 24);
            // Unsigned record test against sp+24, then entry test against sp+32 at L_0202E8AE.
            uint _c30 = ctx.R5; uint _c31 = ctx.R0; ctx.C = _c30 >= _c31;
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E854, true); goto L_0202E854; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8A0, 1, true);
            ctx.R6 = ctx.R6 + 1;
            L_0202E8AE:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8A0, 3, true);
            ctx.R0 = Loads.Word(ctx.R13 + 32);
            uint _x35 = ctx.R6; uint _y35 = ctx.R0; uint _r35 = _x35 - _y35; ctx.C = _x35 >= _y35; ctx.V = ((int)((_x35^_y35)&(_x35^_r35)) < 0);
            if (!ctx.C) { Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E834, true); goto L_0202E834; }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8A0, 4, true);
            ctx.R0 = Loads.Word(ctx.R13 + 144);
            ctx.R2 = 0u;
            ctx.R1 = ctx.R13 + 420;
            // The byte at sp+420 + the value at sp+144, the offset taken before FUN_0200FD34 was
            // called, is set to zero once all entries are done.
            NTRModern.ARM9.Memory.Write8(ctx.R1 + ctx.R0, (byte)ctx.R2);
            L_0202E8BC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0202E8A0, 2, true) + CPUTiming.FetchCycles(0x0202E8C0, 7, true);
            ctx.R0 = 1u;
            // Common finish: the word 1 is stored at R4, and bit 15 (1 << 15 = 0x8000) is ORed
            // into the halfword at R4+10, which keeps any bit 14 set earlier. A halfword of 0x4008
            // becomes 0xC008.
            NTRModern.ARM9.Memory.Write32(ctx.R4, ctx.R0);
            ctx.R1 = Loads.Halfword(ctx.R4 + 10);
            uint _s1 = ctx.R0 << 15; ctx.C = (ctx.R0 & 0x00020000u) != 0u;
            ctx.R0 = _s1;
            uint _o1 = ctx.R0 | ctx.R1; ctx.N = (int)_o1 < 0; ctx.Z = _o1 == 0u;
            ctx.R0 = _o1;
            NTRModern.ARM9.Memory.Write16(ctx.R4 + 10, (ushort)ctx.R0);
            // FUN_0202E040 gets the sp+620 buffer last, after all uses of the block.
            ctx.R0 = ctx.R13 + 620;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202E040, true);
            ctx.R14 = 0x0202E8CF;
            Recomp.PushActiveCall(0x0202E8CE);
            Funcs.FUN_0202E040(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0202E8CE)) return;
            L_0202E8CE:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0202E8C0, 4, true);
            // The return value: R0 = R4, the block base. The add-zero sets N and Z from R4 and
            // clears C and V.
            uint _x36 = ctx.R4; uint _y36 = 0u; uint _r36 = _x36 + _y36; ctx.N = (int)_r36 < 0; ctx.Z = _r36 == 0u; ctx.C = _r36 < _x36; ctx.V = ((int)((_x36^_r36)&(_y36^_r36)) < 0); ctx.R0 = _r36;
            // Releases the 780-byte frame in the same two steps used to reserve it, which leaves
            // sp on the five saved words.
            ctx.R13 = ctx.R13 + 508u;
            ctx.R13 = ctx.R13 + 272u;
            uint r13_exit = ctx.R13;
            // R4-R7 come back from the words the prologue wrote. The fifth word is read as the
            // return address and not into R14.
            ctx.R4 = NTRModern.ARM9.Memory.Read32(r13_exit);
            ctx.R5 = NTRModern.ARM9.Memory.Read32(r13_exit + 4u);
            ctx.R6 = NTRModern.ARM9.Memory.Read32(r13_exit + 8u);
            ctx.R7 = NTRModern.ARM9.Memory.Read32(r13_exit + 12u);
            uint retAddr = NTRModern.ARM9.Memory.Read32(r13_exit + 16u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(r13_exit, 5, false);
            ctx.R13 = r13_exit + 20u;
            // When the popped return address equals ra, the routine returns normally. A different
            // value is handled as a jump.
            Scheduler.Cycles += CPUTiming.JumpCycles(retAddr, (retAddr & 1u) != 0u);
            if ((retAddr & ~1u) != ra)
            {
                // A popped address that names a label in the body continues there, with R4-R7
                // already restored and the frame already released.
                switch (retAddr & ~1u)
                {
                    case 0x0202E466u: goto L_0202E466;
                    case 0x0202E46Au: goto L_0202E46A;
                    case 0x0202E484u: goto L_0202E484;
                    case 0x0202E490u: goto L_0202E490;
                    case 0x0202E4A6u: goto L_0202E4A6;
                    case 0x0202E4B6u: goto L_0202E4B6;
                    case 0x0202E4C0u: goto L_0202E4C0;
                    case 0x0202E4D6u: goto L_0202E4D6;
                    case 0x0202E4E6u: goto L_0202E4E6;
                    case 0x0202E50Au: goto L_0202E50A;
                    case 0x0202E512u: goto L_0202E512;
                    case 0x0202E51Eu: goto L_0202E51E;
                    case 0x0202E524u: goto L_0202E524;
                    case 0x0202E52Eu: goto L_0202E52E;
                    case 0x0202E534u: goto L_0202E534;
                    case 0x0202E54Au: goto L_0202E54A;
                    case 0x0202E56Eu: goto L_0202E56E;
                    case 0x0202E582u: goto L_0202E582;
                    case 0x0202E59Eu: goto L_0202E59E;
                    case 0x0202E5B8u: goto L_0202E5B8;
                    case 0x0202E5ECu: goto L_0202E5EC;
                    case 0x0202E5F6u: goto L_0202E5F6;
                    case 0x0202E600u: goto L_0202E600;
                    case 0x0202E606u: goto L_0202E606;
                    case 0x0202E608u: goto L_0202E608;
                    case 0x0202E60Eu: goto L_0202E60E;
                    case 0x0202E610u: goto L_0202E610;
                    case 0x0202E628u: goto L_0202E628;
                    case 0x0202E662u: goto L_0202E662;
                    case 0x0202E6A4u: goto L_0202E6A4;
                    case 0x0202E6B8u: goto L_0202E6B8;
                    case 0x0202E6BEu: goto L_0202E6BE;
                    case 0x0202E6DAu: goto L_0202E6DA;
                    case 0x0202E708u: goto L_0202E708;
                    case 0x0202E712u: goto L_0202E712;
                    case 0x0202E718u: goto L_0202E718;
                    case 0x0202E760u: goto L_0202E760;
                    case 0x0202E77Au: goto L_0202E77A;
                    case 0x0202E79Au: goto L_0202E79A;
                    case 0x0202E7EEu: goto L_0202E7EE;
                    case 0x0202E802u: goto L_0202E802;
                    case 0x0202E806u: goto L_0202E806;
                    case 0x0202E808u: goto L_0202E808;
                    case 0x0202E810u: goto L_0202E810;
                    case 0x0202E818u: goto L_0202E818;
                    case 0x0202E834u: goto L_0202E834;
                    case 0x0202E854u: goto L_0202E854;
                    case 0x0202E8A0u: goto L_0202E8A0;
                    case 0x0202E8A4u: goto L_0202E8A4;
                    case 0x0202E8A6u: goto L_0202E8A6;
                    case 0x0202E8AEu: goto L_0202E8AE;
                    case 0x0202E8BCu: goto L_0202E8BC;
                }
                // Any other address from 0x0202E422 to 0x0202E8DB raises JumpError. The unsigned
                // subtraction wraps for addresses below the start, so one compare covers both
                // ends. 0x0202E430 - 0x0202E422 = 0xE < 0x4BA throws, while 0x0202E400 wraps to
                // 0xFFFFFFDE and does not.
                if ((retAddr & ~1u) - 0x0202E422u < 0x4BAu) throw Recomp.JumpError("FUN_0202E420", 0x0202E8D4, retAddr);
                // An address outside the routine runs through IndirectJump, and TailJump then gets
                // the current R14 and ra.
                uint lr = ctx.R14;
                Recomp.IndirectJump(ctx, retAddr);
                Recomp.TailJump(ctx, lr, ra);
            }
            // Clears CPSR bit 5 (mask 0xFFFFFFDF) and sets it from bit 0 of the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (retAddr & 1u) << 5, 255);
        }
    }
}
