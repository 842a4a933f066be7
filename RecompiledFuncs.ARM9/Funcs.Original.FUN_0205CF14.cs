/*
 * Runs the ARM9 Thumb routine at 0x0205CF14 as C# over the register context ctx. Each fetch,
 * literal load and branch is charged to Scheduler.Cycles, and the scheduler gets a turn at every
 * loop head. It asks FUN_02026C94 for a block (argument 3144) into R4, then splits on the first
 * argument R0. When R0 is nonzero, the list of words at R4+8 is measured, laid out and polled
 * through FUN_0205C97C. When R0 is zero, the halfwords at R4+1096 are passed one by one to
 * function pointers under a running budget. Both loops refill R4 through FUN_020258D4 from a chain
 * pointer kept at sp+12, act on flag bits of the halfword at R4+4, pass R4 to FUN_02026CE8 and
 * return the word at sp+96 in R0.
 */
using LibRecomp;
using static LibRecomp.ARM9.Loads;
using System.Runtime.CompilerServices;
using static LibRecomp.ARM9.Recomp;
using static LibRecomp.ARM9.CPUTiming;
using NTRModern.ARM9;
using Memory = NTRModern.ARM9.Memory;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using NTRModern;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original {
            /// <summary>
            /// Takes its inputs in ctx.R0 (chooses the mode), ctx.R1 (first chain pointer, kept at
            /// sp+12) and ctx.R14 (return address), and leaves its result in ctx.R0. R3 to R7 are
            /// saved in a 0x18-byte guest frame on entry and reloaded from it on exit. Other
            /// registers and the flags are left as the last callee or instruction set them, so
            /// callers must not expect them unchanged.
            /// </summary>
            public static void FUN_0205CF14(RecompContext ctx) {
                NoteEntry(0x0205CF14);
                // Thumb return addresses carry bit 0 set, so the link register is stored with that
                // bit cleared. The epilogue compares the popped return address against this value
                // to tell a plain return from a redirected one.
                uint __return = ctx.R14 & 0xFFFFFFFEu;
                // Scratch operands for the flag updates: each ALU step puts its inputs in lhs and
                // rhs, keeps the result in res, and derives N, Z, C and V from these three the way
                // the guest CPU would.
                uint lhs, rhs, res;
                // On a resumed run, the listed addresses are tried in order, and the first one
                // TakePendingResume accepts jumps straight to its label. This skips the prologue,
                // so the guest frame at R13 and every sp-relative slot must already hold what that
                // label expects. When no address matches, control falls through to a normal entry.
                if (HasPendingResume) {
                    if (TakePendingResume(0x0205CF24)) goto resume_0x0205CF24;
                    if (TakePendingResume(0x0205CF30)) goto resume_0x0205CF30;
                    if (TakePendingResume(0x0205CF3E)) goto resume_0x0205CF3E;
                    if (TakePendingResume(0x0205CF40)) goto resume_0x0205CF40;
                    if (TakePendingResume(0x0205CF4C)) goto resume_0x0205CF4C;
                    if (TakePendingResume(0x0205CF5C)) goto resume_0x0205CF5C;
                    if (TakePendingResume(0x0205CF5E)) goto resume_0x0205CF5E;
                    if (TakePendingResume(0x0205CF6E)) goto resume_0x0205CF6E;
                    if (TakePendingResume(0x0205CF82)) goto resume_0x0205CF82;
                    if (TakePendingResume(0x0205CF96)) goto resume_0x0205CF96;
                    if (TakePendingResume(0x0205CFAA)) goto resume_0x0205CFAA;
                    if (TakePendingResume(0x0205CFB6)) goto resume_0x0205CFB6;
                    if (TakePendingResume(0x0205CFC0)) goto resume_0x0205CFC0;
                    if (TakePendingResume(0x0205CFC6)) goto resume_0x0205CFC6;
                    if (TakePendingResume(0x0205CFCA)) goto resume_0x0205CFCA;
                    if (TakePendingResume(0x0205CFDE)) goto resume_0x0205CFDE;
                    if (TakePendingResume(0x0205CFE2)) goto resume_0x0205CFE2;
                    if (TakePendingResume(0x0205CFEE)) goto resume_0x0205CFEE;
                    if (TakePendingResume(0x0205CFFE)) goto resume_0x0205CFFE;
                    if (TakePendingResume(0x0205D008)) goto resume_0x0205D008;
                    if (TakePendingResume(0x0205D014)) goto resume_0x0205D014;
                    if (TakePendingResume(0x0205D016)) goto resume_0x0205D016;
                    if (TakePendingResume(0x0205D022)) goto resume_0x0205D022;
                    if (TakePendingResume(0x0205D034)) goto resume_0x0205D034;
                    if (TakePendingResume(0x0205D03A)) goto resume_0x0205D03A;
                    if (TakePendingResume(0x0205D040)) goto resume_0x0205D040;
                    if (TakePendingResume(0x0205D046)) goto resume_0x0205D046;
                    if (TakePendingResume(0x0205D07E)) goto resume_0x0205D07E;
                    if (TakePendingResume(0x0205D0A0)) goto resume_0x0205D0A0;
                    if (TakePendingResume(0x0205D0A8)) goto resume_0x0205D0A8;
                    if (TakePendingResume(0x0205D0AE)) goto resume_0x0205D0AE;
                    if (TakePendingResume(0x0205D0B6)) goto resume_0x0205D0B6;
                    if (TakePendingResume(0x0205D0C0)) goto resume_0x0205D0C0;
                    if (TakePendingResume(0x0205D0C6)) goto resume_0x0205D0C6;
                    if (TakePendingResume(0x0205D0D4)) goto resume_0x0205D0D4;
                    if (TakePendingResume(0x0205D0D8)) goto resume_0x0205D0D8;
                    if (TakePendingResume(0x0205D104)) goto resume_0x0205D104;
                    if (TakePendingResume(0x0205D108)) goto resume_0x0205D108;
                    if (TakePendingResume(0x0205D11C)) goto resume_0x0205D11C;
                    if (TakePendingResume(0x0205D12A)) goto resume_0x0205D12A;
                    if (TakePendingResume(0x0205D13C)) goto resume_0x0205D13C;
                    if (TakePendingResume(0x0205D142)) goto resume_0x0205D142;
                    if (TakePendingResume(0x0205D146)) goto resume_0x0205D146;
                    if (TakePendingResume(0x0205D158)) goto resume_0x0205D158;
                    if (TakePendingResume(0x0205D162)) goto resume_0x0205D162;
                    if (TakePendingResume(0x0205D168)) goto resume_0x0205D168;
                    if (TakePendingResume(0x0205D16C)) goto resume_0x0205D16C;
                    if (TakePendingResume(0x0205D17C)) goto resume_0x0205D17C;
                    if (TakePendingResume(0x0205D17E)) goto resume_0x0205D17E;
                    if (TakePendingResume(0x0205D196)) goto resume_0x0205D196;
                    if (TakePendingResume(0x0205D19C)) goto resume_0x0205D19C;
                    if (TakePendingResume(0x0205D19E)) goto resume_0x0205D19E;
                    if (TakePendingResume(0x0205D1A2)) goto resume_0x0205D1A2;
                    if (TakePendingResume(0x0205D1AA)) goto resume_0x0205D1AA;
                    if (TakePendingResume(0x0205D1AC)) goto resume_0x0205D1AC;
                    if (TakePendingResume(0x0205D1BA)) goto resume_0x0205D1BA;
                    if (TakePendingResume(0x0205D1BC)) goto resume_0x0205D1BC;
                    if (TakePendingResume(0x0205D1D2)) goto resume_0x0205D1D2;
                    if (TakePendingResume(0x0205D1E4)) goto resume_0x0205D1E4;
                    if (TakePendingResume(0x0205D1F0)) goto resume_0x0205D1F0;
                    if (TakePendingResume(0x0205D1F6)) goto resume_0x0205D1F6;
                    if (TakePendingResume(0x0205D1F8)) goto resume_0x0205D1F8;
                    if (TakePendingResume(0x0205D1FC)) goto resume_0x0205D1FC;
                    if (TakePendingResume(0x0205D204)) goto resume_0x0205D204;
                    if (TakePendingResume(0x0205D23C)) goto resume_0x0205D23C;
                    if (TakePendingResume(0x0205D24A)) goto resume_0x0205D24A;
                    if (TakePendingResume(0x0205D268)) goto resume_0x0205D268;
                    if (TakePendingResume(0x0205D270)) goto resume_0x0205D270;
                    if (TakePendingResume(0x0205D284)) goto resume_0x0205D284;
                    if (TakePendingResume(0x0205D298)) goto resume_0x0205D298;
                    if (TakePendingResume(0x0205D2A8)) goto resume_0x0205D2A8;
                    if (TakePendingResume(0x0205D2B2)) goto resume_0x0205D2B2;
                    if (TakePendingResume(0x0205D2B4)) goto resume_0x0205D2B4;
                    if (TakePendingResume(0x0205D2BA)) goto resume_0x0205D2BA;
                    if (TakePendingResume(0x0205D2BC)) goto resume_0x0205D2BC;
                    if (TakePendingResume(0x0205D2C8)) goto resume_0x0205D2C8;
                    if (TakePendingResume(0x0205D2F0)) goto resume_0x0205D2F0;
                    if (TakePendingResume(0x0205D2FE)) goto resume_0x0205D2FE;
                    if (TakePendingResume(0x0205D300)) goto resume_0x0205D300;
                    if (TakePendingResume(0x0205D324)) goto resume_0x0205D324;
                    if (TakePendingResume(0x0205D332)) goto resume_0x0205D332;
                    if (TakePendingResume(0x0205D356)) goto resume_0x0205D356;
                    if (TakePendingResume(0x0205D35E)) goto resume_0x0205D35E;
                    if (TakePendingResume(0x0205D368)) goto resume_0x0205D368;
                    if (TakePendingResume(0x0205D392)) goto resume_0x0205D392;
                    if (TakePendingResume(0x0205D39A)) goto resume_0x0205D39A;
                    if (TakePendingResume(0x0205D3A6)) goto resume_0x0205D3A6;
                    if (TakePendingResume(0x0205D3AC)) goto resume_0x0205D3AC;
                    if (TakePendingResume(0x0205D3BC)) goto resume_0x0205D3BC;
                    if (TakePendingResume(0x0205D3C2)) goto resume_0x0205D3C2;
                    if (TakePendingResume(0x0205D3DC)) goto resume_0x0205D3DC;
                    if (TakePendingResume(0x0205D3F6)) goto resume_0x0205D3F6;
                    if (TakePendingResume(0x0205D40E)) goto resume_0x0205D40E;
                    if (TakePendingResume(0x0205D416)) goto resume_0x0205D416;
                    if (TakePendingResume(0x0205D42A)) goto resume_0x0205D42A;
                    if (TakePendingResume(0x0205D430)) goto resume_0x0205D430;
                    if (TakePendingResume(0x0205D444)) goto resume_0x0205D444;
                    if (TakePendingResume(0x0205D44A)) goto resume_0x0205D44A;
                    if (TakePendingResume(0x0205D456)) goto resume_0x0205D456;
                    if (TakePendingResume(0x0205D468)) goto resume_0x0205D468;
                    if (TakePendingResume(0x0205D46C)) goto resume_0x0205D46C;
                    if (TakePendingResume(0x0205D476)) goto resume_0x0205D476;
                    if (TakePendingResume(0x0205D480)) goto resume_0x0205D480;
                    if (TakePendingResume(0x0205D490)) goto resume_0x0205D490;
                    if (TakePendingResume(0x0205D4A8)) goto resume_0x0205D4A8;
                    if (TakePendingResume(0x0205D4AC)) goto resume_0x0205D4AC;
                    if (TakePendingResume(0x0205D4BC)) goto resume_0x0205D4BC;
                    if (TakePendingResume(0x0205D4CA)) goto resume_0x0205D4CA;
                    if (TakePendingResume(0x0205D4CC)) goto resume_0x0205D4CC;
                    if (TakePendingResume(0x0205D4DC)) goto resume_0x0205D4DC;
                    if (TakePendingResume(0x0205D4DE)) goto resume_0x0205D4DE;
                    if (TakePendingResume(0x0205D4EC)) goto resume_0x0205D4EC;
                    if (TakePendingResume(0x0205D4F8)) goto resume_0x0205D4F8;
                    if (TakePendingResume(0x0205D4FA)) goto resume_0x0205D4FA;
                    if (TakePendingResume(0x0205D500)) goto resume_0x0205D500;
                    if (TakePendingResume(0x0205D504)) goto resume_0x0205D504;
                    if (TakePendingResume(0x0205D50C)) goto resume_0x0205D50C;
                    if (TakePendingResume(0x0205D514)) goto resume_0x0205D514;
                    if (TakePendingResume(0x0205D51A)) goto resume_0x0205D51A;
                }
                // Charges the fetch of the first straight-line block, records the block entry, and
                // lets pending scheduler events run before any guest state is touched when the
                // cycle count has reached NextEvent.
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF00, 6, true) + FetchCycles(0x0205CF20, 2, true));
                NoteBlock(ctx, 0x0205CF14);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205CF14);
                }
                // Prologue: stores R3, R4, R5, R6, R7 and R14 as six words just below the incoming
                // stack pointer, the same order the epilogue reads them back in.
                uint savedSp = ctx.R13;
                uint frame = savedSp - 0x18u;
                Memory.Write32(frame, ctx.R3);
                Memory.Write32(frame + 4u, ctx.R4);
                Memory.Write32(frame + 8u, ctx.R5);
                Memory.Write32(frame + 12u, ctx.R6);
                Memory.Write32(frame + 16u, ctx.R7);
                Memory.Write32(frame + 20u, ctx.R14);
                // Subtracts whatever SequentialSaving returns for six consecutive word stores at
                // frame, so the six-word store is not billed as six separate stores.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                ctx.R13 = savedSp - 0x18u;
                // Reserves 0x180 bytes of locals, so the whole frame is 0x198 bytes. sp+0, sp+4
                // and sp+8 hold stack arguments for calls. sp+12 holds the chain pointer and sp+96
                // the return value. The other slots are loop state described where they are
                // written.
                ctx.R13 = ctx.R13 - 0x180u;
                // Adding zero only copies R0 into R6 and sets the flags from it. R6 keeps the
                // first argument until the mode test right after the first call.
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R6 = res;
                // Loading a constant from the literal pool costs a word read, so each such literal
                // is charged through ReadWordCycles at the pool address before the constant is
                // placed in the register.
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D21C));
                ctx.R0 = 3144u;
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D220));
                // R5 keeps this fixed address for the whole routine. Halfwords at R5+8, R5+12,
                // R5+14 and R5+16 and the word at R5+72 are read and written through it in both
                // modes.
                ctx.R5 = 35242104u;
                // The second argument is kept at sp+12. Each FUN_020258D4 call uses it as R2, and
                // it is then replaced by the first word of the refilled R4 block. A zero there
                // ends the outer loops.
                Memory.Write32((ctx.R13 + 12u), ctx.R1);
                // FUN_02026C94 is called with R0 = 3144, and its R0 result becomes R4 on return.
                // The same 3144 is passed to FUN_01FF98E8 with R4 before each refill, and R4 is
                // finally handed to FUN_02026CE8.
                Scheduler.Cycles += (long)(JumpCycles(0x02026C94, true));
                // R14 is set to the return address with bit 0 set, as a Thumb BL leaves it, so the
                // callee returns in Thumb state.
                ctx.R14 = 0x0205CF25;
                // Direct calls are bracketed by PushActiveCall and PopActiveCall with the return
                // address. On return, if IsUnwinding is set and TryResumeAt rejects this address,
                // the method returns at once without its epilogue, leaving R13 below the saved
                // registers.
                PushActiveCall(0x0205CF24);
                Funcs.FUN_02026C94(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205CF24)) {
                    return;
                }
            resume_0x0205CF24:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF20, 5, true));
                // The block from FUN_02026C94 moves to R4, and sp+96, the value returned in R0 at
                // the end, starts at 0. Only the field-driven calls later overwrite it.
                ctx.R4 = ctx.R0;
                ctx.R0 = 0u;
                Memory.Write32((ctx.R13 + 96u), ctx.R0);
                res = ctx.R6;
                ctx.Z = res == 0u;
                // Mode split on the first argument: nonzero continues into the list mode at
                // 0x0205CF30, zero jumps to the halfword-stream mode at 0x0205D1AC.
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CF30, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205CF20, 1, true));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D1AC, true));
                    goto resume_0x0205D1AC;
                }
            resume_0x0205CF30:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF20, 5, true));
                ctx.R0 = 2u;
                // Tests bit 17 (2 << 16 = 0x20000) of the word at R5+72. If the bit is set, R0
                // becomes 1; otherwise R0 is reloaded from sp+96.
                ctx.R1 = Word((ctx.R5 + 72u));
                ctx.R0 <<= 16;
                res = ctx.R0 & ctx.R1;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CF3E, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205CF20, 2, true));
                    ctx.R0 = 1u;
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CF40, true));
                    goto resume_0x0205CF40;
                }
            resume_0x0205CF3E:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF20, 1, true));
                // On the straight path from the mode split, sp+96 still holds the 0 stored after
                // the first call, so R0 is 0 here whenever bit 17 was clear.
                ctx.R0 = Word((ctx.R13 + 96u));
            resume_0x0205CF40:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF40, 2, true));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // When bit 17 was already set, FUN_0203C118 is called with the word at offset 96
                // of the fixed address 34741492 before the bit is set again. Either way both paths
                // meet at 0x0205CF4C.
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CF4C, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205CF40, 4, true));
                    Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                    ctx.R0 = 34741492u;
                    ctx.R0 = Word((ctx.R0 + 96u));
                    Scheduler.Cycles += (long)(JumpCycles(0x0203C118, true));
                    ctx.R14 = 0x0205CF4D;
                    PushActiveCall(0x0205CF4C);
                    Funcs.FUN_0203C118(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0205CF4C)) {
                        return;
                    }
                }
            resume_0x0205CF4C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF40, 8, true));
                // Reads the word at R5+72 again and ORs in 0x20000, so bit 17 is set whatever the
                // earlier test found. The shift also sets C from bit 16 of the value 2, which is
                // 0.
                ctx.R0 = 2u;
                ctx.R1 = Word((ctx.R5 + 72u));
                res = ctx.R0 << 16;
                ctx.C = (ctx.R0 & 65536u) != 0u;
                ctx.R0 = res;
                ctx.R0 |= ctx.R1;
                Memory.Write32((ctx.R5 + 72u), ctx.R0);
                // FUN_02058AA0 is called with R0 = 1 after bit 17 is set. The end of this mode,
                // when bit 5 of the last item is clear, clears the bit and calls it again with 0.
                res = 1u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R0 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x02058AA0, true));
                ctx.R14 = 0x0205CF5D;
                PushActiveCall(0x0205CF5C);
                Funcs.FUN_02058AA0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205CF5C)) {
                    return;
                }
            resume_0x0205CF5C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF40, 1, true));
                // Jumps to the chain test at 0x0205D1A2. A nonzero sp+12 enters the per-item loop
                // at 0x0205CF5E; a zero one ends the routine with sp+96 still 0.
                Scheduler.Cycles += (long)(JumpCycles(0x0205D1A2, true));
                goto resume_0x0205D1A2;
            resume_0x0205CF5E:;
                // Head of the list-mode loop, one pass per chained item. The scheduler may run
                // here because each pass can spend many cycles in its callees.
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF40, 1, true) + FetchCycles(0x0205CF60, 7, true));
                NoteBlock(ctx, 0x0205CF5E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205CF5E);
                }
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D228));
                // FUN_020258D4 gets R0 = 0, R1 = R4 + 1096, R2 = the chain pointer from sp+12, R3
                // = 1096 - 72 = 1024, and R4 itself as the stack argument at sp+0. The subtract
                // also sets the flags, all from the positive result 1024.
                ctx.R3 = 1096u;
                ctx.R2 = Word((ctx.R13 + 12u));
                ctx.R1 = ctx.R4 + ctx.R3;
                Memory.Write32(ctx.R13, ctx.R4);
                ctx.R0 = 0u;
                lhs = ctx.R3;
                rhs = 72u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R3 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x020258D4, true));
                ctx.R14 = 0x0205CF6F;
                PushActiveCall(0x0205CF6E);
                Funcs.FUN_020258D4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205CF6E)) {
                    return;
                }
            resume_0x0205CF6E:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF60, 6, true));
                // The first word of the refilled R4 block becomes the next chain pointer in sp+12.
                // The halfword at R4+4 then drives the rest of the pass through bits 2 to 6 and
                // the fields in bits 7 to 12.
                ctx.R0 = Word(ctx.R4);
                Memory.Write32((ctx.R13 + 12u), ctx.R0);
                ctx.R0 = Halfword((ctx.R4 + 4u));
                // Shifting the halfword left by 28 and then right by 31 isolates bit 3. With the
                // halfword 0x0008 the result is 1, and FUN_0203C118 is called on the word at
                // 34741492 + 96.
                ctx.R0 <<= 28;
                res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CF82, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205CF60, 3, true) + FetchCycles(0x0205CF80, 1, true));
                    Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                    ctx.R0 = 34741492u;
                    ctx.R0 = Word((ctx.R0 + 96u));
                    Scheduler.Cycles += (long)(JumpCycles(0x0203C118, true));
                    ctx.R14 = 0x0205CF83;
                    PushActiveCall(0x0205CF82);
                    Funcs.FUN_0203C118(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0205CF82)) {
                        return;
                    }
                }
            resume_0x0205CF82:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF80, 4, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D228));
                // R6 = 1096 is the offset of the halfword stream inside R4. A zero first halfword
                // there skips all the stream handling and goes to the bit 2 test at 0x0205CFE2.
                ctx.R6 = 1096u;
                ctx.R0 = Halfword((ctx.R4 + ctx.R6));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CFE2, true));
                    goto resume_0x0205CFE2;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF80, 4, true));
                ctx.R0 = Halfword((ctx.R4 + 4u));
                // Isolates bit 6 of the halfword at R4+4. When it is clear, control goes to
                // 0x0205CFB6, which hands the stream over and then polls. When it is set, the
                // stream is handed over once between two writes of the byte at offset 34 and no
                // polling follows.
                ctx.R0 <<= 25;
                res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CFB6, true));
                    goto resume_0x0205CFB6;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF80, 2, true));
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205CF97;
                PushActiveCall(0x0205CF96);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205CF96)) {
                    return;
                }
            resume_0x0205CF96:;
                // Clears the byte at (word at 34741492 + 96) + 34, then passes that same word and
                // R4 + 1096 to FUN_0205CC20. The byte is set back to 1 right after the call
                // returns.
                Scheduler.Cycles += (long)(FetchCycles(0x0205CF80, 5, true) + FetchCycles(0x0205CFA0, 5, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                ctx.R0 = 34741492u;
                ctx.R1 = 0u;
                ctx.R0 = Word((ctx.R0 + 96u));
                ctx.R0 = ctx.R0 + 34u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                ctx.R0 = 34741492u;
                lhs = ctx.R4;
                rhs = ctx.R6;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = res;
                ctx.R0 = Word((ctx.R0 + 96u));
                Scheduler.Cycles += (long)(JumpCycles(0x0205CC20, true));
                ctx.R14 = 0x0205CFAB;
                PushActiveCall(0x0205CFAA);
                Funcs.FUN_0205CC20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205CFAA)) {
                    return;
                }
            resume_0x0205CFAA:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFA0, 6, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                ctx.R0 = 34741492u;
                ctx.R1 = 1u;
                ctx.R0 = Word((ctx.R0 + 96u));
                lhs = ctx.R0;
                rhs = 34u;
                res = lhs + rhs;
                // Only V is updated by this add, because the guest instruction sets flags while
                // the next branch ignores them. The byte written through the sum is 1.
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                Scheduler.Cycles += (long)(JumpCycles(0x0205CFE2, true));
                goto resume_0x0205CFE2;
            resume_0x0205CFB6:;
                // Bit 6 clear: FUN_0205CC20 gets the word at 34741492 + 96 and R4 + 1096 with no
                // byte writes around it. The poll loop that follows waits until that object is
                // done.
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFA0, 5, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                ctx.R0 = 34741492u;
                lhs = ctx.R4;
                rhs = ctx.R6;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = res;
                ctx.R0 = Word((ctx.R0 + 96u));
                Scheduler.Cycles += (long)(JumpCycles(0x0205CC20, true));
                ctx.R14 = 0x0205CFC1;
                PushActiveCall(0x0205CFC0);
                Funcs.FUN_0205CC20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205CFC0)) {
                    return;
                }
            resume_0x0205CFC0:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFC0, 3, true));
                // R7 = 0 and R6 = 1 are the two values the poll can leave in R0. The jump lands
                // past the first FUN_020249A8 call, so the condition is checked once before any
                // wait.
                ctx.R7 = 0u;
                ctx.R6 = 1u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205CFCA, true));
                goto resume_0x0205CFCA;
            resume_0x0205CFC6:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFC0, 2, true));
                NoteBlock(ctx, 0x0205CFC6);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205CFC6);
                }
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205CFCB;
                PushActiveCall(0x0205CFCA);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205CFCA)) {
                    return;
                }
            resume_0x0205CFCA:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFC0, 6, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                ctx.R1 = 34741492u;
                // R0 starts as 1 (stop). It becomes 0 (keep waiting) only when the word at offset
                // 40 of the object is nonzero and the halfword it points to is also nonzero. A
                // null pointer therefore ends the poll at once.
                ctx.R0 = ctx.R6;
                ctx.R1 = Word((ctx.R1 + 96u));
                ctx.R1 = Word((ctx.R1 + 40u));
                res = ctx.R1;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CFDE, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205CFC0, 3, true));
                    ctx.R1 = Halfword(ctx.R1);
                    res = ctx.R1;
                    ctx.Z = res == 0u;
                    if (ctx.Z) {
                        Scheduler.Cycles += (long)(JumpCycles(0x0205CFDE, true));
                    }
                    else {
                        Scheduler.Cycles += (long)(FetchCycles(0x0205CFC0, 1, true));
                        ctx.R0 = ctx.R7;
                    }
                }
            resume_0x0205CFDE:;
                // A zero R0 means the pointed-to halfword is still nonzero. Control then loops
                // through 0x0205CFC6, which calls FUN_020249A8 once and tests again, so each wait
                // step costs exactly one such call.
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFC0, 1, true) + FetchCycles(0x0205CFE0, 1, true));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CFC6, true));
                    goto resume_0x0205CFC6;
                }
            resume_0x0205CFE2:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFE0, 4, true));
                // Bit 2 of the halfword at R4+4 selects a call to FUN_0205BBF4, made with whatever
                // R0 the bit test left, which is 1.
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 29;
                res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CFEE, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205CFE0, 2, true));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205BBF4, true));
                    ctx.R14 = 0x0205CFEF;
                    PushActiveCall(0x0205CFEE);
                    Funcs.FUN_0205BBF4(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0205CFEE)) {
                        return;
                    }
                }
            resume_0x0205CFEE:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFE0, 4, true));
                ctx.R0 = Halfword((ctx.R4 + 4u));
                // Bit 4 selects FUN_0203C118 on the word at 34741492 + 96, the same call that bit
                // 3 guarded earlier in the pass.
                ctx.R0 <<= 27;
                res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CFFE, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205CFE0, 4, true));
                    Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                    ctx.R0 = 34741492u;
                    ctx.R0 = Word((ctx.R0 + 96u));
                    Scheduler.Cycles += (long)(JumpCycles(0x0203C118, true));
                    ctx.R14 = 0x0205CFFF;
                    PushActiveCall(0x0205CFFE);
                    Funcs.FUN_0203C118(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0205CFFE)) {
                        return;
                    }
                }
            resume_0x0205CFFE:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205CFE0, 1, true) + FetchCycles(0x0205D000, 3, true));
                ctx.R0 = Halfword((ctx.R4 + 4u));
                // Shifting left by 23 and right by 30 keeps bits 8 and 7 as a two-bit field. For
                // the halfword 0x0700 the field is 2. A zero field skips the whole layout block
                // and goes to the chain test at 0x0205D16C.
                ctx.R1 = ctx.R0 << 23;
                res = ctx.R1 >> 30;
                ctx.Z = res == 0u;
                ctx.R1 = res;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D008, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D000, 1, true));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D16C, true));
                    goto resume_0x0205D16C;
                }
            resume_0x0205D008:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D000, 4, true));
                // R6 takes bits 12 to 9 as a four-bit field through a left shift by 19 and a right
                // shift by 28. With 0x0700 that is 3. The field ends up in sp+124 and, after the
                // poll loop, in sp+96.
                ctx.R0 = ctx.R0 << 19;
                ctx.R6 = ctx.R0 >> 28;
                lhs = ctx.R1;
                rhs = 2u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // R0 becomes 1 only when the two-bit field equals 2, and 0 for 1 or 3. That value
                // is stored at sp+20 and later passed to FUN_0205C97C as its stack argument.
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D014, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D000, 2, true));
                    res = 1u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0u;
                    ctx.R0 = res;
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D016, true));
                    goto resume_0x0205D016;
                }
            resume_0x0205D014:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D000, 1, true));
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R0 = res;
            resume_0x0205D016:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D000, 5, true) + FetchCycles(0x0205D020, 1, true));
                Memory.Write32((ctx.R13 + 20u), ctx.R0);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                ctx.R0 = 34741492u;
                // The word at 34741492 + 88 is kept at sp+52 and is the R0 argument of every
                // FUN_0205C798, FUN_0205CC04, FUN_0205CC20, FUN_0205CC74, FUN_0203C118 and
                // FUN_02025118 call in the layout block. FUN_0205C144 is called with it, and its
                // result goes to sp+64.
                ctx.R0 = Word((ctx.R0 + 88u));
                Memory.Write32((ctx.R13 + 52u), ctx.R0);
                Scheduler.Cycles += (long)(JumpCycles(0x0205C144, true));
                ctx.R14 = 0x0205D023;
                PushActiveCall(0x0205D022);
                Funcs.FUN_0205C144(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D022)) {
                    return;
                }
            resume_0x0205D022:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D020, 9, true));
                // Sets up the measure loop: sp+120 counts entries from 0, R7 holds the largest
                // measure (starting at 0), sp+68 starts at 230 and R6 at 130. Both are reduced
                // below by the measured sizes.
                ctx.R7 = 0u;
                Memory.Write32((ctx.R13 + 64u), ctx.R0);
                Memory.Write32((ctx.R13 + 124u), ctx.R6);
                Memory.Write32((ctx.R13 + 120u), ctx.R7);
                ctx.R0 = 230u;
                Memory.Write32((ctx.R13 + 68u), ctx.R0);
                ctx.R6 = 130u;
                ctx.R0 = ctx.R7;
                Scheduler.Cycles += (long)(JumpCycles(0x0205D046, true));
                goto resume_0x0205D046;
            resume_0x0205D034:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D020, 3, true));
                NoteBlock(ctx, 0x0205D034);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D034);
                }
                // Loop body for one entry: FUN_0205C798 gets the word from sp+52 and, in R1, the
                // entry word loaded by the loop test. Its R0 result is compared with R7.
                ctx.R0 = Word((ctx.R13 + 52u));
                Scheduler.Cycles += (long)(JumpCycles(0x0205C798, true));
                ctx.R14 = 0x0205D03B;
                PushActiveCall(0x0205D03A);
                Funcs.FUN_0205C798(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D03A)) {
                    return;
                }
            resume_0x0205D03A:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D020, 2, true));
                lhs = ctx.R7;
                rhs = ctx.R0;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // Signed compare: R7 is replaced when R7 < R0, so R7 ends as the largest signed
                // result, or 0 when all are negative or there are no entries.
                if (ctx.N == ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D040, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D020, 1, true));
                    ctx.R7 = ctx.R0;
                }
            resume_0x0205D040:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D040, 3, true));
                ctx.R0 = Word((ctx.R13 + 120u));
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32((ctx.R13 + 120u), ctx.R0);
            resume_0x0205D046:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D040, 5, true));
                // Loop test: loads the word at R4 + 8 + 4 × count. A nonzero word is measured; the
                // first zero word ends the loop. R0 then equals the number of entries and R1 is 0.
                ctx.R1 = ctx.R0 << 2;
                ctx.R1 = ctx.R4 + ctx.R1;
                ctx.R1 = Word((ctx.R1 + 8u));
                lhs = ctx.R1;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D034, true));
                    goto resume_0x0205D034;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D040, 8, true) + FetchCycles(0x0205D060, 15, true));
                // Worked numbers: with a largest measure of 100 in R7, sp+68 becomes (short)(230 -
                // 100) = 130. Each step is cut to a signed 16-bit value by shifting left 16 and
                // arithmetic-shifting right 16.
                ctx.R1 = ctx.R7 << 16;
                ctx.R2 = (uint)((int)ctx.R1 >> 16);
                ctx.R1 = Word((ctx.R13 + 68u));
                ctx.R1 = ctx.R1 - ctx.R2;
                ctx.R1 = ctx.R1 << 16;
                ctx.R1 = (uint)((int)ctx.R1 >> 16);
                Memory.Write32((ctx.R13 + 68u), ctx.R1);
                ctx.R1 = Word((ctx.R13 + 64u));
                ctx.R2 = ctx.R0;
                // The value from FUN_0205C144 times the entry count gives a total. With 16 and 3
                // entries that is 48, and R6 = (short)(130 - 48) = 82. Only the signed low 16 bits
                // of the product are used for R6.
                ctx.R2 = ctx.R1 * ctx.R2;
                ctx.R0 = ctx.R2 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = ctx.R6 - ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R6 = (uint)((int)ctx.R0 >> 16);
                // sp+72 = 1 starts the index for the second loop below, because the first entry is
                // handed over separately.
                ctx.R0 = 1u;
                ctx.R1 = ctx.R7;
                Memory.Write32((ctx.R13 + 72u), ctx.R0);
                ctx.R0 = 1u;
                // FUN_02058B38 gets R0 = 1, R1 = largest measure + 26 and R2 = the full product +
                // 16. With the numbers above these are 126 and 64. The flags are set from the add.
                ctx.R1 = ctx.R1 + 26u;
                lhs = ctx.R2;
                rhs = 16u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R2 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x02058B38, true));
                ctx.R14 = 0x0205D07F;
                PushActiveCall(0x0205D07E);
                Funcs.FUN_02058B38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D07E)) {
                    return;
                }
            resume_0x0205D07E:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D060, 1, true) + FetchCycles(0x0205D080, 16, true));
                // FUN_0205CC04 gets R0 = word at sp+52, R1 = sp+68, R2 = R6, R3 = the low 16 bits
                // of the largest measure, and on the stack the low 16 bits of count × sp+64, then
                // 1 from sp+72, then 0.
                ctx.R3 = ctx.R7 << 16;
                ctx.R1 = Word((ctx.R13 + 120u));
                ctx.R0 = Word((ctx.R13 + 64u));
                lhs = ctx.R6;
                rhs = 0u;
                res = lhs + rhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R2 = res;
                ctx.R0 = ctx.R1 * ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word((ctx.R13 + 72u));
                res = ctx.R3 >> 16;
                ctx.C = (ctx.R3 & 32768u) != 0u;
                ctx.R3 = res;
                Memory.Write32((ctx.R13 + 4u), ctx.R0);
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R0 = res;
                Memory.Write32((ctx.R13 + 8u), ctx.R0);
                ctx.R0 = Word((ctx.R13 + 52u));
                ctx.R1 = Word((ctx.R13 + 68u));
                Scheduler.Cycles += (long)(JumpCycles(0x0205CC04, true));
                ctx.R14 = 0x0205D0A1;
                PushActiveCall(0x0205D0A0);
                Funcs.FUN_0205CC04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D0A0)) {
                    return;
                }
            resume_0x0205D0A0:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0A0, 4, true));
                // The first list entry, the word at R4+8, goes to FUN_0205CC20. Later entries go
                // through FUN_0205CC74 in the loop below.
                ctx.R0 = Word((ctx.R13 + 52u));
                ctx.R1 = Word((ctx.R4 + 8u));
                Scheduler.Cycles += (long)(JumpCycles(0x0205CC20, true));
                ctx.R14 = 0x0205D0A9;
                PushActiveCall(0x0205D0A8);
                Funcs.FUN_0205CC20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D0A8)) {
                    return;
                }
            resume_0x0205D0A8:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0A0, 3, true));
                // R7 = R4 + 8 is the base of the entry array. The index in sp+72 is 1 here, so the
                // loop begins with the second entry.
                ctx.R7 = ctx.R4;
                ctx.R7 = ctx.R7 + 8u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205D0C6, true));
                goto resume_0x0205D0C6;
            resume_0x0205D0AE:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0A0, 4, true));
                NoteBlock(ctx, 0x0205D0AE);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D0AE);
                }
                // For each further entry, FUN_0205CC74 is called twice with the word at sp+52:
                // first with the fixed value 34603712, then with the entry itself, read back
                // through the byte offset saved at sp+100.
                ctx.R0 = Word((ctx.R13 + 52u));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D22C));
                ctx.R1 = 34603712u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205CC74, true));
                ctx.R14 = 0x0205D0B7;
                PushActiveCall(0x0205D0B6);
                Funcs.FUN_0205CC74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D0B6)) {
                    return;
                }
            resume_0x0205D0B6:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0A0, 5, true));
                ctx.R1 = Word((ctx.R13 + 100u));
                ctx.R0 = Word((ctx.R13 + 52u));
                ctx.R1 = Word((ctx.R7 + ctx.R1));
                Scheduler.Cycles += (long)(JumpCycles(0x0205CC74, true));
                ctx.R14 = 0x0205D0C1;
                PushActiveCall(0x0205D0C0);
                Funcs.FUN_0205CC74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D0C0)) {
                    return;
                }
            resume_0x0205D0C0:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0C0, 3, true));
                ctx.R0 = Word((ctx.R13 + 72u));
                ctx.R0 = ctx.R0 + 1u;
                Memory.Write32((ctx.R13 + 72u), ctx.R0);
            resume_0x0205D0C6:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0C0, 6, true));
                // The byte offset index × 4 is kept at sp+100 because the body needs it after the
                // first FUN_0205CC74 call has changed R0 to R3. A zero entry ends the loop.
                ctx.R0 = Word((ctx.R13 + 72u));
                ctx.R0 = ctx.R0 << 2;
                Memory.Write32((ctx.R13 + 100u), ctx.R0);
                ctx.R0 = Word((ctx.R7 + ctx.R0));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D0AE, true));
                    goto resume_0x0205D0AE;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0C0, 1, true));
                // Counter for eight FUN_020249A8 calls. The loop repeats while the decremented
                // counter is signed greater than zero, so 8, 7, …, 1 each make one call.
                res = 8u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R7 = res;
            resume_0x0205D0D4:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0C0, 2, true));
                NoteBlock(ctx, 0x0205D0D4);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D0D4);
                }
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D0D9;
                PushActiveCall(0x0205D0D8);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D0D8)) {
                    return;
                }
            resume_0x0205D0D8:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0C0, 3, true));
                ctx.R7 = ctx.R7 - 1u;
                lhs = ctx.R7;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // Taken when Z is clear and N equals V, which is a signed greater-than-zero test
                // on the decremented counter.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D0D4, true));
                    goto resume_0x0205D0D4;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D0C0, 1, true) + FetchCycles(0x0205D0E0, 16, true) + FetchCycles(0x0205D100, 2, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D230));
                // Fills a block at the fixed address 35250752: word +8 = 0, +4 = 1, +20 = 1, +24 =
                // 3 and, last, +0 = 1. Word +12 gets sp+68 less 28, and +16 gets R6 plus the field
                // times the value from FUN_0205C144.
                ctx.R2 = 35250752u;
                ctx.R0 = 0u;
                Memory.Write32((ctx.R2 + 8u), ctx.R0);
                ctx.R0 = 1u;
                Memory.Write32((ctx.R2 + 4u), ctx.R0);
                Memory.Write32((ctx.R2 + 20u), ctx.R0);
                ctx.R1 = 3u;
                Memory.Write32((ctx.R2 + 24u), ctx.R1);
                ctx.R1 = Word((ctx.R13 + 68u));
                ctx.R7 = 2u;
                // With sp+68 = 130 this stores 102 at sp+68 and at block +12. Unlike the earlier
                // steps, this value is not cut to 16 bits.
                ctx.R1 = ctx.R1 - 28u;
                Memory.Write32((ctx.R13 + 68u), ctx.R1);
                Memory.Write32((ctx.R2 + 12u), ctx.R1);
                ctx.R3 = Word((ctx.R13 + 124u));
                ctx.R1 = Word((ctx.R13 + 64u));
                // With R6 = 82, the four-bit field 3 and a value of 16, block +16 becomes 82 + 48
                // = 130. The loop below recomputes it each time the field in sp+124 changes.
                ctx.R1 = ctx.R3 * ctx.R1;
                lhs = ctx.R6;
                rhs = ctx.R1;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = res;
                Memory.Write32((ctx.R2 + 16u), ctx.R1);
                // R0 is still the 1 stored at +4 and +20, so word +0 is set to 1 after every other
                // field. It is cleared again once the poll loop ends.
                Memory.Write32(ctx.R2, ctx.R0);
            resume_0x0205D104:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D100, 2, true));
                NoteBlock(ctx, 0x0205D104);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D104);
                }
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D109;
                PushActiveCall(0x0205D108);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D108)) {
                    return;
                }
            resume_0x0205D108:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D100, 3, true));
                // Two more FUN_020249A8 calls, counted down from R7 = 2 with the same signed
                // greater-than-zero test.
                ctx.R7 = ctx.R7 - 1u;
                lhs = ctx.R7;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D104, true));
                    goto resume_0x0205D104;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D100, 7, true));
                ctx.R1 = 0u;
                // Two halfwords for the poll: sp+108 = 0 and sp+110 = 20. Both are passed to
                // FUN_0205C97C by address, so the callee can change them between polls.
                ctx.R0 = ctx.R13 + 108u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                ctx.R1 = 20u;
                Memory.Write16((ctx.R0 + 2u), (ushort)ctx.R1);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D230));
                ctx.R7 = 35250752u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205D12A, true));
                goto resume_0x0205D12A;
            resume_0x0205D11C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D100, 2, true) + FetchCycles(0x0205D120, 5, true));
                NoteBlock(ctx, 0x0205D11C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D11C);
                }
                // Repeat pass of the poll: block +16 is recomputed as R6 + sp+124 × sp+64, picking
                // up any change FUN_0205C97C made to sp+124. One FUN_020249A8 call follows before
                // the next poll.
                ctx.R1 = Word((ctx.R13 + 124u));
                ctx.R0 = Word((ctx.R13 + 64u));
                ctx.R0 = ctx.R1 * ctx.R0;
                lhs = ctx.R6;
                rhs = ctx.R0;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                Memory.Write32((ctx.R7 + 16u), ctx.R0);
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D12B;
                PushActiveCall(0x0205D12A);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D12A)) {
                    return;
                }
            resume_0x0205D12A:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D120, 9, true));
                // FUN_0205C97C gets the addresses of sp+120, sp+124, sp+110 and sp+108 in R0 to
                // R3, and the field-equals-2 flag from sp+20 as its stack argument.
                ctx.R0 = Word((ctx.R13 + 20u));
                ctx.R2 = ctx.R13 + 108u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 120u;
                ctx.R1 = ctx.R13 + 124u;
                lhs = ctx.R2;
                rhs = 2u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R2 = res;
                ctx.R3 = ctx.R13 + 108u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205C97C, true));
                ctx.R14 = 0x0205D13D;
                PushActiveCall(0x0205D13C);
                Funcs.FUN_0205C97C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D13C)) {
                    return;
                }
            resume_0x0205D13C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D120, 2, true));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // A zero result repeats the poll, with one FUN_020249A8 call per repeat. Any
                // nonzero result ends it.
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D11C, true));
                    goto resume_0x0205D11C;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D140, 1, true));
                // Four FUN_020249A8 calls, using R6 as the counter and the same signed countdown.
                res = 4u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R6 = res;
            resume_0x0205D142:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D140, 2, true));
                NoteBlock(ctx, 0x0205D142);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D142);
                }
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D147;
                PushActiveCall(0x0205D146);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D146)) {
                    return;
                }
            resume_0x0205D146:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D140, 3, true));
                ctx.R6 = ctx.R6 - 1u;
                lhs = ctx.R6;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D142, true));
                    goto resume_0x0205D142;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D140, 6, true));
                // FUN_02058B38 is called with three zeros. R6 = 0 is then written to word +0 of
                // the block at 35250752, undoing the 1 set before polling.
                ctx.R0 = 0u;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R6 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x02058B38, true));
                ctx.R14 = 0x0205D159;
                PushActiveCall(0x0205D158);
                Funcs.FUN_02058B38(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D158)) {
                    return;
                }
            resume_0x0205D158:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D140, 4, true) + FetchCycles(0x0205D160, 1, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D230));
                ctx.R0 = 35250752u;
                Memory.Write32(ctx.R0, ctx.R6);
                // The word at sp+52 is handed to FUN_0203C118 and then to FUN_02025118, in that
                // order.
                ctx.R0 = Word((ctx.R13 + 52u));
                Scheduler.Cycles += (long)(JumpCycles(0x0203C118, true));
                ctx.R14 = 0x0205D163;
                PushActiveCall(0x0205D162);
                Funcs.FUN_0203C118(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D162)) {
                    return;
                }
            resume_0x0205D162:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D160, 3, true));
                ctx.R0 = Word((ctx.R13 + 52u));
                Scheduler.Cycles += (long)(JumpCycles(0x02025118, true));
                ctx.R14 = 0x0205D169;
                PushActiveCall(0x0205D168);
                Funcs.FUN_02025118(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D168)) {
                    return;
                }
            resume_0x0205D168:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D160, 2, true));
                // The field in sp+124, possibly changed by FUN_0205C97C, becomes the return value
                // at sp+96. Passes with a zero two-bit field skip this store.
                ctx.R0 = Word((ctx.R13 + 124u));
                Memory.Write32((ctx.R13 + 96u), ctx.R0);
            resume_0x0205D16C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D160, 3, true));
                // Chain test: a nonzero next pointer in sp+12 calls FUN_01FF98E8 with R0 = R4, R1
                // = 0, R2 = 3144, makes one FUN_020249A8 call and starts the next pass. A zero one
                // goes to the last-item handling at 0x0205D17E.
                ctx.R0 = Word((ctx.R13 + 12u));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D17E, true));
                    goto resume_0x0205D17E;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D160, 5, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D21C));
                ctx.R2 = 3144u;
                lhs = ctx.R4;
                rhs = 0u;
                res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R1 = res;
                // This call is charged a flat 2 cycles instead of a JumpCycles amount for its
                // target.
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x0205D17D;
                PushActiveCall(0x0205D17C);
                Funcs.FUN_01FF98E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D17C)) {
                    return;
                }
            resume_0x0205D17C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D160, 1, true));
                Scheduler.Cycles += (long)(JumpCycles(0x0205D19E, true));
                goto resume_0x0205D19E;
            resume_0x0205D17E:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D160, 1, true) + FetchCycles(0x0205D180, 3, true));
                // Last item: when bit 5 of the halfword at R4+4 is set, the routine ends at once
                // and bit 17 at R5+72 stays set.
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 26;
                res = ctx.R0 >> 31;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D1AA, true));
                    goto resume_0x0205D1AA;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D180, 8, true));
                ctx.R1 = Word((ctx.R5 + 72u));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D234));
                // 4294836223 is 0xFFFDFFFF, so the AND clears only bit 17, the 0x20000 bit this
                // mode set on entry, and keeps the other bits of the word at R5+72.
                ctx.R0 = 4294836223u;
                res = ctx.R0 & ctx.R1;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R0 = res;
                Memory.Write32((ctx.R5 + 72u), ctx.R0);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D224));
                ctx.R0 = 34741492u;
                ctx.R0 = Word((ctx.R0 + 96u));
                Scheduler.Cycles += (long)(JumpCycles(0x0203C118, true));
                ctx.R14 = 0x0205D197;
                PushActiveCall(0x0205D196);
                Funcs.FUN_0203C118(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D196)) {
                    return;
                }
            resume_0x0205D196:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D180, 3, true));
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R0 = res;
                // After FUN_0203C118 on the word at 34741492 + 96, FUN_02058AA0 is called with R0
                // = 0, matching the earlier call with 1.
                Scheduler.Cycles += (long)(JumpCycles(0x02058AA0, true));
                ctx.R14 = 0x0205D19D;
                PushActiveCall(0x0205D19C);
                Funcs.FUN_02058AA0(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D19C)) {
                    return;
                }
            resume_0x0205D19C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D180, 1, true));
                Scheduler.Cycles += (long)(JumpCycles(0x0205D514, true));
                goto resume_0x0205D514;
            resume_0x0205D19E:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D180, 1, true) + FetchCycles(0x0205D1A0, 1, true));
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D1A3;
                PushActiveCall(0x0205D1A2);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D1A2)) {
                    return;
                }
            resume_0x0205D1A2:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1A0, 3, true));
                // Shared chain test for this mode: nonzero sp+12 goes back to the loop head at
                // 0x0205CF5E, zero goes to the common exit at 0x0205D514.
                ctx.R0 = Word((ctx.R13 + 12u));
                res = ctx.R0;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D1AA, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D1A0, 1, true));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205CF5E, true));
                    goto resume_0x0205CF5E;
                }
            resume_0x0205D1AA:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1A0, 1, true));
                Scheduler.Cycles += (long)(JumpCycles(0x0205D514, true));
                goto resume_0x0205D514;
            resume_0x0205D1AC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1A0, 5, true));
                // Stream mode. sp+92 is the "block already fetched" flag; on the straight path
                // from the mode split R0 is still 0 here. R0 becomes 1 only when bit 1 (value 2)
                // of the word at R5+72 is clear, and only then is the first fetch done here.
                ctx.R1 = Word((ctx.R5 + 72u));
                Memory.Write32((ctx.R13 + 92u), ctx.R0);
                ctx.R0 = 2u;
                res = ctx.R0 & ctx.R1;
                ctx.Z = res == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D1BA, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D1A0, 2, true));
                    ctx.R0 = 1u;
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D1BC, true));
                    goto resume_0x0205D1BC;
                }
            resume_0x0205D1BA:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1A0, 1, true));
                // On the straight path this reloads the 0 stored at sp+96, so a set bit 1 skips
                // the initial fetch and the reset of the R5 halfwords.
                ctx.R0 = Word((ctx.R13 + 96u));
            resume_0x0205D1BC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1A0, 2, true));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D1E4, true));
                    goto resume_0x0205D1E4;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1C0, 9, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D228));
                // Same FUN_020258D4 call as in list mode: R1 = R4 + 1096, R2 = chain pointer, R3 =
                // 1024, and R4 as the stack argument.
                ctx.R3 = 1096u;
                ctx.R2 = Word((ctx.R13 + 12u));
                ctx.R1 = ctx.R4 + ctx.R3;
                Memory.Write32(ctx.R13, ctx.R4);
                ctx.R6 = 0u;
                ctx.R0 = 0u;
                lhs = ctx.R3;
                rhs = 72u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R3 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x020258D4, true));
                ctx.R14 = 0x0205D1D3;
                PushActiveCall(0x0205D1D2);
                Funcs.FUN_020258D4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D1D2)) {
                    return;
                }
            resume_0x0205D1D2:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1C0, 7, true) + FetchCycles(0x0205D1E0, 2, true));
                // Halfwords R5+8, R5+12 and R5+14 are set to 0, and R5+16 gets bits 1 and 0 of the
                // halfword at R4+4. sp+92 = 1 tells the loop at 0x0205D204 not to fetch again on
                // its first pass.
                Memory.Write16((ctx.R5 + 8u), (ushort)ctx.R6);
                Memory.Write16((ctx.R5 + 14u), (ushort)ctx.R6);
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 30;
                res = ctx.R0 >> 30;
                ctx.C = (ctx.R0 & 536870912u) != 0u;
                ctx.R0 = res;
                Memory.Write16((ctx.R5 + 16u), (ushort)ctx.R0);
                ctx.R0 = 1u;
                Memory.Write16((ctx.R5 + 12u), (ushort)ctx.R6);
                Memory.Write32((ctx.R13 + 92u), ctx.R0);
            resume_0x0205D1E4:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1E0, 6, true));
                ctx.R1 = 16u;
                // FUN_0205BFBC gets R0 = 1, R1 = the signed halfword at R5+16 and R2 = 0.
                ctx.R1 = SignedHalfword((ctx.R5 + ctx.R1));
                ctx.R0 = 1u;
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R2 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x0205BFBC, true));
                ctx.R14 = 0x0205D1F1;
                PushActiveCall(0x0205D1F0);
                Funcs.FUN_0205BFBC(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D1F0)) {
                    return;
                }
            resume_0x0205D1F0:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1E0, 3, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D238));
                // FUN_0202489C is called with the fixed address 35242512, then three FUN_020249A8
                // calls are counted down in R6.
                ctx.R0 = 35242512u;
                Scheduler.Cycles += (long)(JumpCycles(0x0202489C, true));
                ctx.R14 = 0x0205D1F7;
                PushActiveCall(0x0205D1F6);
                Funcs.FUN_0202489C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D1F6)) {
                    return;
                }
            resume_0x0205D1F6:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1E0, 1, true));
                res = 3u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R6 = res;
            resume_0x0205D1F8:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1E0, 2, true));
                NoteBlock(ctx, 0x0205D1F8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D1F8);
                }
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D1FD;
                PushActiveCall(0x0205D1FC);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D1FC)) {
                    return;
                }
            resume_0x0205D1FC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D1E0, 2, true) + FetchCycles(0x0205D200, 1, true));
                ctx.R6 = ctx.R6 - 1u;
                lhs = ctx.R6;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D1F8, true));
                    goto resume_0x0205D1F8;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D200, 1, true));
                Scheduler.Cycles += (long)(JumpCycles(0x0205D504, true));
                // Goes to the end-of-pass decision at 0x0205D504, which enters the stream loop
                // when sp+92 or sp+12 is nonzero and otherwise ends the routine.
                goto resume_0x0205D504;
            resume_0x0205D204:;
                // Head of the stream-mode loop, one pass per chained item. sp+88 = (short)(2 -
                // signed halfword at R5+16): 0 gives 2, 2 gives 0 and 3 gives -1. This is the
                // limit the line counter at R5+8 is compared with.
                Scheduler.Cycles += (long)(FetchCycles(0x0205D200, 10, true));
                NoteBlock(ctx, 0x0205D204);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D204);
                }
                ctx.R0 = 16u;
                ctx.R1 = SignedHalfword((ctx.R5 + ctx.R0));
                ctx.R0 = 2u;
                ctx.R0 = ctx.R0 - ctx.R1;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Memory.Write32((ctx.R13 + 88u), ctx.R0);
                // A nonzero sp+92 means the block is already filled from the setup, so the fetch
                // is skipped. Otherwise R3 = 1096 and the block is refilled as on entry.
                ctx.R0 = Word((ctx.R13 + 92u));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D24A, true));
                    goto resume_0x0205D24A;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D200, 2, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D228));
                ctx.R3 = 1096u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205D23C, true));
            resume_0x0205D23C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D220, 2, true) + FetchCycles(0x0205D240, 5, true));
                ctx.R2 = Word((ctx.R13 + 12u));
                ctx.R1 = ctx.R4 + ctx.R3;
                ctx.R0 = 0u;
                lhs = ctx.R3;
                rhs = 72u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R3 = res;
                Memory.Write32(ctx.R13, ctx.R4);
                Scheduler.Cycles += (long)(JumpCycles(0x020258D4, true));
                ctx.R14 = 0x0205D24B;
                PushActiveCall(0x0205D24A);
                Funcs.FUN_020258D4(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D24A)) {
                    return;
                }
            resume_0x0205D24A:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D240, 8, true));
                // The next chain pointer is taken from the block's first word, and sp+92 is
                // cleared, so every later pass fetches before using the block.
                ctx.R0 = Word(ctx.R4);
                Memory.Write32((ctx.R13 + 12u), ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32((ctx.R13 + 92u), ctx.R0);
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 28;
                res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D270, true));
                    goto resume_0x0205D270;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D240, 3, true) + FetchCycles(0x0205D260, 4, true));
                // Bit 3 set: R0 = word at (word at 34741492 + 36) + 20, and the target is the word
                // at offset 12 of the table whose address is R0's first word. It is called with R1
                // = 0.
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D520));
                ctx.R0 = 34741492u;
                ctx.R1 = Word((ctx.R13 + 92u));
                ctx.R0 = Word((ctx.R0 + 36u));
                ctx.R0 = Word((ctx.R0 + 20u));
                ctx.R2 = Word(ctx.R0);
                ctx.R2 = Word((ctx.R2 + 12u));
                res = ctx.R2;
                ctx.R14 = 0x0205D269;
                // The branch cost depends on the target address and on bit 0, which marks a Thumb
                // target.
                Scheduler.Cycles += (long)(JumpCycles(res, (res & 0x1u) != 0u));
                ctx.R14 = 0x0205D269;
                // Indirect calls run whatever LookupFunc returns for the address and are not
                // bracketed by PushActiveCall and PopActiveCall, though the IsUnwinding check
                // still follows.
                LookupFunc(res).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(0x0205D268)) {
                    return;
                }
            resume_0x0205D268:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D260, 4, true));
                // sp+92 is 0 here, so the halfwords at R5+8, R5+14 and R5+12 are all cleared after
                // the indirect call.
                ctx.R0 = Word((ctx.R13 + 92u));
                Memory.Write16((ctx.R5 + 8u), (ushort)ctx.R0);
                Memory.Write16((ctx.R5 + 14u), (ushort)ctx.R0);
                Memory.Write16((ctx.R5 + 12u), (ushort)ctx.R0);
            resume_0x0205D270:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D260, 4, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D524));
                // A zero first halfword of the stream at R4+1096 skips all stream work and goes to
                // the flag handling at 0x0205D480.
                ctx.R6 = 1096u;
                ctx.R0 = Halfword((ctx.R4 + ctx.R6));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D2BA, true));
                    goto resume_0x0205D2BA;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D260, 4, true));
                ctx.R0 = Halfword((ctx.R4 + 4u));
                // Bit 6 clear selects the budgeted walk at 0x0205D2BC. Bit 6 set hands the whole
                // stream over at once and then only counts values of 10.
                ctx.R0 <<= 25;
                res = ctx.R0 >> 31;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D2BC, true));
                    goto resume_0x0205D2BC;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D280, 2, true));
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D285;
                PushActiveCall(0x0205D284);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D284)) {
                    return;
                }
            resume_0x0205D284:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D280, 10, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D520));
                // Same bracketing as in list mode, but on the word at 34741492 + 36: the byte at
                // its offset 34 is 0 during FUN_0205CC20 and 1 afterwards.
                ctx.R0 = 34741492u;
                ctx.R1 = 0u;
                ctx.R0 = Word((ctx.R0 + 36u));
                ctx.R0 = ctx.R0 + 34u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D520));
                ctx.R0 = 34741492u;
                lhs = ctx.R4;
                rhs = ctx.R6;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R1 = res;
                ctx.R0 = Word((ctx.R0 + 36u));
                Scheduler.Cycles += (long)(JumpCycles(0x0205CC20, true));
                ctx.R14 = 0x0205D299;
                PushActiveCall(0x0205D298);
                Funcs.FUN_0205CC20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D298)) {
                    return;
                }
            resume_0x0205D298:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D280, 4, true) + FetchCycles(0x0205D2A0, 4, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D520));
                ctx.R0 = 34741492u;
                ctx.R1 = 1u;
                ctx.R0 = Word((ctx.R0 + 36u));
                // R2 walks the stream from R4 + 1096, and R0 = 8 is the offset used to reach the
                // R5+8 halfword. The loop stops at the first zero halfword.
                ctx.R2 = ctx.R4 + ctx.R6;
                ctx.R0 = ctx.R0 + 34u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                ctx.R0 = 8u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205D2B4, true));
                goto resume_0x0205D2B4;
            resume_0x0205D2A8:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2A0, 2, true));
                NoteBlock(ctx, 0x0205D2A8);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D2A8);
                }
                // Each halfword equal to 10 adds 1 to the signed halfword at R5+8. With the stream
                // 65, 10, 66, 10, 0, the halfword at R5+8 rises by 2.
                res = ctx.R1 - 10u;
                ctx.Z = res == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D2B2, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D2A0, 3, true));
                    ctx.R1 = SignedHalfword((ctx.R5 + ctx.R0));
                    ctx.R1 = ctx.R1 + 1u;
                    Memory.Write16((ctx.R5 + 8u), (ushort)ctx.R1);
                }
            resume_0x0205D2B2:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2A0, 1, true));
                ctx.R2 = ctx.R2 + 2u;
            resume_0x0205D2B4:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2A0, 3, true));
                ctx.R1 = Halfword(ctx.R2);
                lhs = ctx.R1;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D2A8, true));
                    goto resume_0x0205D2A8;
                }
            resume_0x0205D2BA:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2A0, 1, true));
                Scheduler.Cycles += (long)(JumpCycles(0x0205D480, true));
                goto resume_0x0205D480;
            resume_0x0205D2BC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2A0, 2, true) + FetchCycles(0x0205D2C0, 4, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D520));
                // Budgeted walk: sp+48 keeps the word at offset 16 of the object at 34741492 + 36.
                // Its table slot 12 is called once per drawn value. FUN_0205C144 is called with
                // the object.
                ctx.R0 = 34741492u;
                ctx.R0 = Word((ctx.R0 + 36u));
                ctx.R1 = Word((ctx.R0 + 16u));
                Memory.Write32((ctx.R13 + 48u), ctx.R1);
                Scheduler.Cycles += (long)(JumpCycles(0x0205C144, true));
                ctx.R14 = 0x0205D2C9;
                PushActiveCall(0x0205D2C8);
                Funcs.FUN_0205C144(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D2C8)) {
                    return;
                }
            resume_0x0205D2C8:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2C0, 12, true) + FetchCycles(0x0205D2E0, 8, true));
                // The result of FUN_0205C144, cut to signed 16 bits, is the step stored at sp+24.
                // sp+32 = (short)(R5+16 halfword × step); with 1 and 12 that is 12.
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Memory.Write32((ctx.R13 + 24u), ctx.R0);
                ctx.R0 = 16u;
                ctx.R1 = SignedHalfword((ctx.R5 + ctx.R0));
                ctx.R0 = Word((ctx.R13 + 24u));
                ctx.R0 = ctx.R1 * ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                res = (uint)((int)ctx.R0 >> 16);
                ctx.C = (ctx.R0 & 32768u) != 0u;
                ctx.R0 = res;
                Memory.Write32((ctx.R13 + 32u), ctx.R0);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D520));
                ctx.R0 = 34741492u;
                ctx.R1 = 24u;
                ctx.R0 = Word((ctx.R0 + 36u));
                // sp+28 takes the signed halfword at offset 24 of the object and is the start
                // value the running sum in sp+44 is reset to. R7 keeps the word at offset 20,
                // which the per-value calls use.
                ctx.R1 = SignedHalfword((ctx.R0 + ctx.R1));
                ctx.R7 = Word((ctx.R0 + 20u));
                Memory.Write32((ctx.R13 + 28u), ctx.R1);
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R1 = res;
                // sp+84 is the budget and starts at 0. FUN_020255F8 is called with the object and
                // R1 = 0, and its result is the amount added to the budget per value, kept at
                // sp+80.
                Memory.Write32((ctx.R13 + 84u), ctx.R1);
                Scheduler.Cycles += (long)(JumpCycles(0x020255F8, true));
                ctx.R14 = 0x0205D2F1;
                PushActiveCall(0x0205D2F0);
                Funcs.FUN_020255F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D2F0)) {
                    return;
                }
            resume_0x0205D2F0:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2E0, 5, true));
                Memory.Write32((ctx.R13 + 80u), ctx.R0);
                ctx.R0 = 12u;
                // sp+16 marks a pending line step: 1 when the signed halfword at R5+12 is nonzero,
                // else the 0 from sp+84. R5+12 is then cleared so the request is used once.
                ctx.R0 = SignedHalfword((ctx.R5 + ctx.R0));
                res = ctx.R0;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D2FE, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D2E0, 2, true));
                    ctx.R0 = 1u;
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D300, true));
                    goto resume_0x0205D300;
                }
            resume_0x0205D2FE:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D2E0, 1, true));
                ctx.R0 = Word((ctx.R13 + 84u));
            resume_0x0205D300:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D300, 9, true));
                Memory.Write32((ctx.R13 + 16u), ctx.R0);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D528));
                ctx.R0 = 35242104u;
                ctx.R1 = 0u;
                Memory.Write16((ctx.R0 + 12u), (ushort)ctx.R1);
                ctx.R1 = 8u;
                ctx.R1 = SignedHalfword((ctx.R0 + ctx.R1));
                ctx.R2 = Word((ctx.R13 + 88u));
                lhs = ctx.R1;
                rhs = ctx.R2;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // Signed compare of the halfword at R5+8 against sp+88. Both branches set sp+44 =
                // (short)(sp+28 + signed halfword at R5+14). R1 ends as the smaller of the two,
                // and is multiplied by the step next.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D324, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D300, 7, true) + FetchCycles(0x0205D320, 2, true));
                    ctx.R1 = 14u;
                    ctx.R1 = SignedHalfword((ctx.R0 + ctx.R1));
                    ctx.R0 = Word((ctx.R13 + 28u));
                    ctx.R0 = ctx.R0 + ctx.R1;
                    ctx.R0 = ctx.R0 << 16;
                    ctx.R0 = (uint)((int)ctx.R0 >> 16);
                    Memory.Write32((ctx.R13 + 44u), ctx.R0);
                    ctx.R1 = Word((ctx.R13 + 88u));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D332, true));
                    goto resume_0x0205D332;
                }
            resume_0x0205D324:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D320, 7, true));
                ctx.R2 = 14u;
                ctx.R2 = SignedHalfword((ctx.R0 + ctx.R2));
                ctx.R0 = Word((ctx.R13 + 28u));
                ctx.R0 = ctx.R0 + ctx.R2;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Memory.Write32((ctx.R13 + 44u), ctx.R0);
            resume_0x0205D332:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D320, 7, true) + FetchCycles(0x0205D340, 11, true));
                // sp+40 = (short)(that smaller value × step), sp+76 = R4 + 1096 is the stream
                // pointer, sp+36 = (short)(sp+88 × step) is the value used once the limit is
                // passed, and sp+104 = 1 << 12 = 4096.
                ctx.R0 = Word((ctx.R13 + 24u));
                ctx.R0 = ctx.R1 * ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Memory.Write32((ctx.R13 + 40u), ctx.R0);
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D524));
                ctx.R0 = 1096u;
                ctx.R1 = Word((ctx.R13 + 88u));
                ctx.R0 = ctx.R4 + ctx.R0;
                Memory.Write32((ctx.R13 + 76u), ctx.R0);
                ctx.R0 = Word((ctx.R13 + 24u));
                ctx.R0 = ctx.R1 * ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Memory.Write32((ctx.R13 + 36u), ctx.R0);
                ctx.R0 = 1u;
                ctx.R0 = ctx.R0 << 12;
                Memory.Write32((ctx.R13 + 104u), ctx.R0);
                // The first check at 0x0205D46C tests the current halfword without a wait first.
                Scheduler.Cycles += (long)(JumpCycles(0x0205D46C, true));
                goto resume_0x0205D46C;
            resume_0x0205D356:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D340, 4, true));
                NoteBlock(ctx, 0x0205D356);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D356);
                }
                // Each time the walk comes around from a wait with values left, 4096 is taken from
                // the budget. Values are then handed out while the budget stays at or below zero.
                ctx.R1 = Word((ctx.R13 + 84u));
                ctx.R0 = Word((ctx.R13 + 104u));
                ctx.R0 = ctx.R1 - ctx.R0;
                Scheduler.Cycles += (long)(JumpCycles(0x0205D456, true));
                goto resume_0x0205D456;
            resume_0x0205D35E:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D340, 1, true) + FetchCycles(0x0205D360, 1, true));
                NoteBlock(ctx, 0x0205D35E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    HandleEvents(ctx, 0x0205D35E);
                }
                // A value of 10 is not drawn: it sets the pending flag in sp+16 and only advances
                // the pointer and the budget.
                res = ctx.R0 - 10u;
                ctx.Z = res == 0u;
                if (!ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D368, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D360, 3, true));
                    ctx.R0 = 1u;
                    Memory.Write32((ctx.R13 + 16u), ctx.R0);
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D44A, true));
                    goto resume_0x0205D44A;
                }
            resume_0x0205D368:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D360, 3, true));
                // A pending step adds 1 to the halfword at R5+8, clears R5+14 and resets sp+44 to
                // sp+28 before the current value is handled. The flag is then cleared.
                ctx.R0 = Word((ctx.R13 + 16u));
                res = ctx.R0;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D3AC, true));
                    goto resume_0x0205D3AC;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D360, 9, true) + FetchCycles(0x0205D380, 5, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D528));
                ctx.R1 = 35242104u;
                ctx.R0 = 8u;
                ctx.R0 = SignedHalfword((ctx.R1 + ctx.R0));
                ctx.R1 = ctx.R0 + 1u;
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D528));
                ctx.R0 = 35242104u;
                Memory.Write16((ctx.R0 + 8u), (ushort)ctx.R1);
                ctx.R1 = 0u;
                Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R1);
                ctx.R1 = ctx.R0;
                ctx.R0 = 8u;
                ctx.R0 = SignedHalfword((ctx.R1 + ctx.R0));
                ctx.R1 = Word((ctx.R13 + 88u));
                lhs = ctx.R0;
                rhs = ctx.R1;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // If the counter is still at or below sp+88, sp+40 = (short)(counter × step).
                // Otherwise FUN_02025414 is called with R7 and the step, and sp+40 takes the fixed
                // value in sp+36.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D39A, true));
                    goto resume_0x0205D39A;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D380, 4, true));
                ctx.R1 = Word((ctx.R13 + 24u));
                lhs = ctx.R7;
                rhs = 0u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x02025414, true));
                ctx.R14 = 0x0205D393;
                PushActiveCall(0x0205D392);
                Funcs.FUN_02025414(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D392)) {
                    return;
                }
            resume_0x0205D392:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D380, 4, true));
                ctx.R0 = Word((ctx.R13 + 28u));
                Memory.Write32((ctx.R13 + 44u), ctx.R0);
                ctx.R0 = Word((ctx.R13 + 36u));
                Scheduler.Cycles += (long)(JumpCycles(0x0205D3A6, true));
                goto resume_0x0205D3A6;
            resume_0x0205D39A:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D380, 3, true) + FetchCycles(0x0205D3A0, 3, true));
                ctx.R1 = Word((ctx.R13 + 28u));
                Memory.Write32((ctx.R13 + 44u), ctx.R1);
                ctx.R1 = Word((ctx.R13 + 24u));
                ctx.R1 = ctx.R0 * ctx.R1;
                ctx.R0 = ctx.R1 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
            resume_0x0205D3A6:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D3A0, 3, true));
                Memory.Write32((ctx.R13 + 40u), ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32((ctx.R13 + 16u), ctx.R0);
            resume_0x0205D3AC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D3A0, 4, true));
                ctx.R0 = Word((ctx.R13 + 76u));
                // The halfwords 32 and 3 << 12 = 0x3000 are not drawn: each adds 6 to sp+44
                // through the shared sign-extending store at 0x0205D444.
                ctx.R2 = Halfword(ctx.R0);
                res = ctx.R2 - 32u;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D3BC, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D3A0, 4, true));
                    ctx.R0 = 3u;
                    ctx.R0 = ctx.R0 << 12;
                    res = ctx.R2 - ctx.R0;
                    ctx.Z = res == 0u;
                    if (!ctx.Z) {
                        Scheduler.Cycles += (long)(JumpCycles(0x0205D3C2, true));
                        goto resume_0x0205D3C2;
                    }
                }
            resume_0x0205D3BC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D3A0, 2, true) + FetchCycles(0x0205D3C0, 1, true));
                ctx.R0 = Word((ctx.R13 + 44u));
                ctx.R0 = ctx.R0 + 6u;
                Scheduler.Cycles += (long)(JumpCycles(0x0205D444, true));
                goto resume_0x0205D444;
            resume_0x0205D3C2:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D3C0, 13, true));
                // sp+56 = sp+40 + sp+32. Only V is recomputed by this add.
                ctx.R1 = Word((ctx.R13 + 40u));
                ctx.R0 = Word((ctx.R13 + 32u));
                ctx.R3 = ctx.R13 + 128u;
                lhs = ctx.R1;
                rhs = ctx.R0;
                res = lhs + rhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                Memory.Write32((ctx.R13 + 56u), ctx.R0);
                ctx.R0 = 1u;
                // 1 << 8 = 256 is the stack argument for the call through slot 12 of the table at
                // sp+48's first word. It gets sp+48, the address of sp+112, the stream value and
                // the address of sp+128.
                res = ctx.R0 << 8;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 16777216u) != 0u;
                ctx.R0 = res;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Word((ctx.R13 + 48u));
                ctx.R1 = ctx.R13 + 112u;
                ctx.R6 = Word(ctx.R0);
                ctx.R6 = Word((ctx.R6 + 12u));
                res = ctx.R6;
                ctx.R14 = 0x0205D3DD;
                Scheduler.Cycles += (long)(JumpCycles(res, (res & 0x1u) != 0u));
                ctx.R14 = 0x0205D3DD;
                LookupFunc(res).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(0x0205D3DC)) {
                    return;
                }
            resume_0x0205D3DC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D3C0, 2, true) + FetchCycles(0x0205D3E0, 7, true));
                // The callee is expected to leave a pointer in sp+112. Its signed byte 0, added to
                // sp+44, gives sp+60. For sp+44 = 20 and a byte of -2, sp+60 = 18.
                ctx.R1 = Word((ctx.R13 + 112u));
                ctx.R0 = 0u;
                ctx.R1 = (uint)(sbyte)Memory.Read8((ctx.R1 + ctx.R0));
                ctx.R0 = Word((ctx.R13 + 44u));
                ctx.R0 = ctx.R0 + ctx.R1;
                Memory.Write32((ctx.R13 + 60u), ctx.R0);
                // When the halfword at R7+30 is zero, the first of the two calls through R7's
                // table is skipped.
                ctx.R0 = Halfword((ctx.R7 + 30u));
                res = ctx.R0;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D40E, true));
                    goto resume_0x0205D40E;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D3E0, 3, true));
                // R1 is sp+48 + 4 when sp+48 is nonzero and 0 otherwise. The same test is repeated
                // before the second call because the first call may change R1.
                ctx.R1 = Word((ctx.R13 + 48u));
                res = ctx.R1;
                ctx.Z = res == 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D3F6, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D3E0, 1, true));
                    ctx.R1 = ctx.R0 + 4u;
                }
            resume_0x0205D3F6:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D3E0, 5, true) + FetchCycles(0x0205D400, 7, true));
                // First call: target = first word of the table at the word at R7+24. It gets R0 =
                // R7 + 4, R2 = sp+60 + 1, R3 = sp+56 + 1, and on the stack 15 and the address of
                // sp+112.
                ctx.R0 = 15u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 112u;
                Memory.Write32((ctx.R13 + 4u), ctx.R0);
                ctx.R6 = Word((ctx.R7 + 24u));
                ctx.R2 = Word((ctx.R13 + 60u));
                ctx.R3 = Word((ctx.R13 + 56u));
                ctx.R6 = Word(ctx.R6);
                ctx.R0 = ctx.R7 + 4u;
                ctx.R2 = ctx.R2 + 1u;
                lhs = ctx.R3;
                rhs = 1u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R3 = res;
                res = ctx.R6;
                ctx.R14 = 0x0205D40F;
                Scheduler.Cycles += (long)(JumpCycles(res, (res & 0x1u) != 0u));
                ctx.R14 = 0x0205D40F;
                LookupFunc(res).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(0x0205D40E)) {
                    return;
                }
            resume_0x0205D40E:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D400, 3, true));
                ctx.R1 = Word((ctx.R13 + 48u));
                res = ctx.R1;
                ctx.Z = res == 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D416, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D400, 1, true));
                    ctx.R1 = ctx.R0 + 4u;
                }
            resume_0x0205D416:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D400, 5, true) + FetchCycles(0x0205D420, 5, true));
                // Second call through the same target, at sp+60 and sp+56 without the +1, with 1
                // instead of 15 as the first stack argument.
                ctx.R0 = 1u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R13 + 112u;
                Memory.Write32((ctx.R13 + 4u), ctx.R0);
                ctx.R6 = Word((ctx.R7 + 24u));
                ctx.R2 = Word((ctx.R13 + 60u));
                ctx.R3 = Word((ctx.R13 + 56u));
                ctx.R6 = Word(ctx.R6);
                lhs = ctx.R7;
                rhs = 4u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                res = ctx.R6;
                ctx.R14 = 0x0205D42B;
                Scheduler.Cycles += (long)(JumpCycles(res, (res & 0x1u) != 0u));
                ctx.R14 = 0x0205D42B;
                LookupFunc(res).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(0x0205D42A)) {
                    return;
                }
            resume_0x0205D42A:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D420, 3, true));
                lhs = ctx.R7;
                rhs = 4u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                // FUN_02058A74 is called with R7 + 4 after both calls.
                Scheduler.Cycles += (long)(JumpCycles(0x02058A74, true));
                ctx.R14 = 0x0205D431;
                PushActiveCall(0x0205D430);
                Funcs.FUN_02058A74(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D430)) {
                    return;
                }
            resume_0x0205D430:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D420, 8, true) + FetchCycles(0x0205D440, 2, true));
                ctx.R0 = 28u;
                // sp+44 advances by the signed byte at R7+28 plus signed byte 2 at the pointer in
                // sp+112, cut to 16 bits. With 1 and 7 it grows by 8.
                ctx.R2 = (uint)(sbyte)Memory.Read8((ctx.R7 + ctx.R0));
                ctx.R1 = Word((ctx.R13 + 112u));
                ctx.R0 = 2u;
                ctx.R0 = (uint)(sbyte)Memory.Read8((ctx.R1 + ctx.R0));
                ctx.R0 = ctx.R2 + ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R1 = (uint)((int)ctx.R0 >> 16);
                ctx.R0 = Word((ctx.R13 + 44u));
                ctx.R0 = ctx.R0 + ctx.R1;
            resume_0x0205D444:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D440, 3, true));
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = (uint)((int)ctx.R0 >> 16);
                Memory.Write32((ctx.R13 + 44u), ctx.R0);
            resume_0x0205D44A:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D440, 6, true));
                // Moves sp+76 to the next halfword and adds sp+80 to the budget. With sp+80 =
                // 2048, three values go out before the first wait, then two per wait.
                ctx.R0 = Word((ctx.R13 + 76u));
                ctx.R1 = Word((ctx.R13 + 84u));
                ctx.R0 = ctx.R0 + 2u;
                Memory.Write32((ctx.R13 + 76u), ctx.R0);
                ctx.R0 = Word((ctx.R13 + 80u));
                ctx.R0 = ctx.R1 + ctx.R0;
            resume_0x0205D456:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D440, 4, true));
                Memory.Write32((ctx.R13 + 84u), ctx.R0);
                ctx.R0 = Word((ctx.R13 + 84u));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = lhs >= rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                // A budget above zero forces a FUN_020249A8 call. At or below zero the next value
                // is handled at once, unless it is the terminating zero.
                if (!ctx.Z && ctx.N == ctx.V) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D468, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D440, 1, true) + FetchCycles(0x0205D460, 3, true));
                    ctx.R0 = Word((ctx.R13 + 76u));
                    ctx.R0 = Halfword(ctx.R0);
                    lhs = ctx.R0;
                    rhs = 0u;
                    res = lhs - rhs;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0u;
                    ctx.C = lhs >= rhs;
                    ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    if (ctx.Z) {
                        Scheduler.Cycles += (long)(JumpCycles(0x0205D468, true));
                    }
                    else {
                        Scheduler.Cycles += (long)(FetchCycles(0x0205D460, 1, true));
                        Scheduler.Cycles += (long)(JumpCycles(0x0205D35E, true));
                        goto resume_0x0205D35E;
                    }
                }
            resume_0x0205D468:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D460, 2, true));
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D46D;
                PushActiveCall(0x0205D46C);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D46C)) {
                    return;
                }
            resume_0x0205D46C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D460, 4, true));
                // After each wait, a nonzero current halfword takes 4096 off the budget and goes
                // on. A zero ends the walk, so a final FUN_020249A8 call always comes before the
                // end.
                ctx.R0 = Word((ctx.R13 + 76u));
                ctx.R0 = Halfword(ctx.R0);
                res = ctx.R0;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D476, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D460, 1, true));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D356, true));
                    goto resume_0x0205D356;
                }
            resume_0x0205D476:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D460, 5, true));
                // sp+44 - sp+28 is stored at R5+14. The shift at the next pass starts from it,
                // because sp+44 begins there at sp+28 plus this value.
                ctx.R1 = Word((ctx.R13 + 44u));
                ctx.R0 = Word((ctx.R13 + 28u));
                lhs = ctx.R1;
                rhs = ctx.R0;
                res = lhs - rhs;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                ctx.R1 = res;
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D528));
                ctx.R0 = 35242104u;
                Memory.Write16((ctx.R0 + 14u), (ushort)ctx.R1);
            resume_0x0205D480:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D480, 4, true));
                // Common tail of each stream pass. Bit 2 of the halfword at R4+4 selects
                // FUN_0205C498 with R0 = 1 and R1 = 1.
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 29;
                res = ctx.R0 >> 31;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D490, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D480, 4, true));
                    ctx.R0 = 1u;
                    res = 1u;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0u;
                    ctx.R1 = res;
                    Scheduler.Cycles += (long)(JumpCycles(0x0205C498, true));
                    ctx.R14 = 0x0205D491;
                    PushActiveCall(0x0205D490);
                    Funcs.FUN_0205C498(ctx);
                    PopActiveCall();
                    if (IsUnwinding && !TryResumeAt(0x0205D490)) {
                        return;
                    }
                }
            resume_0x0205D490:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D480, 4, true));
                // Bit 4 repeats the slot-12 call on the word at (word at 34741492 + 36) + 20 with
                // R1 = 0. The halfwords at R5+8 and R5+14 are then cleared through R6 = 0.
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 27;
                res = ctx.R0 >> 31;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D4AC, true));
                    goto resume_0x0205D4AC;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D480, 4, true) + FetchCycles(0x0205D4A0, 4, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D520));
                ctx.R0 = 34741492u;
                ctx.R1 = 0u;
                ctx.R0 = Word((ctx.R0 + 36u));
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R6 = res;
                ctx.R0 = Word((ctx.R0 + 20u));
                ctx.R2 = Word(ctx.R0);
                ctx.R2 = Word((ctx.R2 + 12u));
                res = ctx.R2;
                ctx.R14 = 0x0205D4A9;
                Scheduler.Cycles += (long)(JumpCycles(res, (res & 0x1u) != 0u));
                ctx.R14 = 0x0205D4A9;
                LookupFunc(res).Invoke(ctx);
                if (IsUnwinding && !TryResumeAt(0x0205D4A8)) {
                    return;
                }
            resume_0x0205D4A8:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4A0, 2, true));
                Memory.Write16((ctx.R5 + 8u), (ushort)ctx.R6);
                Memory.Write16((ctx.R5 + 14u), (ushort)ctx.R6);
            resume_0x0205D4AC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4A0, 4, true));
                // The same two-bit field of bits 8 and 7. A zero field leaves sp+96 unchanged and
                // goes to the chain test.
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 23;
                res = ctx.R0 >> 30;
                ctx.Z = res == 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D4CC, true));
                    goto resume_0x0205D4CC;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4A0, 3, true));
                ctx.R1 = 1u;
                // R1 is 1 when the field equals 2 and 0 for 1 or 3, as the sp+20 flag is set in
                // list mode.
                res = ctx.R0 - 2u;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D4BC, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D4A0, 1, true));
                    ctx.R1 = 0u;
                }
            resume_0x0205D4BC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4A0, 2, true) + FetchCycles(0x0205D4C0, 5, true));
                // FUN_0205CA40 gets R0 = R4 + 8, R1 = that flag and R2 = bits 12 to 9. With 0x0700
                // this is R1 = 1 and R2 = 3. Its R0 result becomes the return value at sp+96.
                ctx.R2 = Halfword((ctx.R4 + 4u));
                ctx.R0 = ctx.R4;
                lhs = ctx.R0;
                rhs = 8u;
                res = lhs + rhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                ctx.R2 = ctx.R2 << 19;
                res = ctx.R2 >> 28;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R2 & 134217728u) != 0u;
                ctx.R2 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x0205CA40, true));
                ctx.R14 = 0x0205D4CB;
                PushActiveCall(0x0205D4CA);
                Funcs.FUN_0205CA40(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D4CA)) {
                    return;
                }
            resume_0x0205D4CA:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4C0, 1, true));
                Memory.Write32((ctx.R13 + 96u), ctx.R0);
            resume_0x0205D4CC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4C0, 3, true));
                // A nonzero chain pointer calls FUN_01FF98E8 with R4, 0 and 3144, then goes to
                // 0x0205D500. That spot makes one FUN_020249A8 call and returns to the stream
                // loop.
                ctx.R0 = Word((ctx.R13 + 12u));
                lhs = ctx.R0;
                rhs = 0u;
                res = lhs - rhs;
                ctx.Z = res == 0u;
                ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D4DE, true));
                    goto resume_0x0205D4DE;
                }
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4C0, 5, true));
                Scheduler.Cycles += (long)(ReadWordCycles(0x0205D52C));
                ctx.R2 = 3144u;
                lhs = ctx.R4;
                rhs = 0u;
                res = lhs + rhs;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R1 = res;
                Scheduler.Cycles += 2L;
                ctx.R14 = 0x0205D4DD;
                PushActiveCall(0x0205D4DC);
                Funcs.FUN_01FF98E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D4DC)) {
                    return;
                }
            resume_0x0205D4DC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4C0, 1, true));
                Scheduler.Cycles += (long)(JumpCycles(0x0205D500, true));
                goto resume_0x0205D500;
            resume_0x0205D4DE:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4C0, 1, true) + FetchCycles(0x0205D4E0, 3, true));
                // Last item: bit 5 set stores 1 at R5+12, so sp+16 begins set on the routine's
                // next run in this mode. Bit 5 clear calls FUN_0205C15C(0, 0, 0) and clears R5+8.
                // Both paths clear R5+14.
                ctx.R0 = Halfword((ctx.R4 + 4u));
                ctx.R0 <<= 26;
                res = ctx.R0 >> 31;
                ctx.Z = res == 0u;
                ctx.C = (ctx.R0 & 1073741824u) != 0u;
                ctx.R0 = res;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D4EC, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D4E0, 3, true));
                    ctx.R0 = 1u;
                    Memory.Write16((ctx.R5 + 12u), (ushort)ctx.R0);
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D4FA, true));
                    goto resume_0x0205D4FA;
                }
            resume_0x0205D4EC:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4E0, 6, true));
                ctx.R0 = 0u;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                res = 0u;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.R6 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x0205C15C, true));
                ctx.R14 = 0x0205D4F9;
                PushActiveCall(0x0205D4F8);
                Funcs.FUN_0205C15C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D4F8)) {
                    return;
                }
            resume_0x0205D4F8:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4E0, 1, true));
                Memory.Write16((ctx.R5 + 8u), (ushort)ctx.R6);
            resume_0x0205D4FA:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D4E0, 3, true));
                ctx.R0 = 0u;
                Memory.Write16((ctx.R5 + 14u), (ushort)ctx.R0);
                Scheduler.Cycles += (long)(JumpCycles(0x0205D514, true));
                goto resume_0x0205D514;
            resume_0x0205D500:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D500, 2, true));
                Scheduler.Cycles += (long)(JumpCycles(0x020249A8, true));
                ctx.R14 = 0x0205D505;
                PushActiveCall(0x0205D504);
                Funcs.FUN_020249A8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D504)) {
                    return;
                }
            resume_0x0205D504:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D500, 3, true));
                // Loops again when sp+92 is set (only after the setup fetch) or when sp+12 holds a
                // chain pointer. Otherwise the routine ends at 0x0205D514.
                ctx.R0 = Word((ctx.R13 + 92u));
                res = ctx.R0;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D50C, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D500, 1, true));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D204, true));
                    goto resume_0x0205D204;
                }
            resume_0x0205D50C:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D500, 3, true));
                ctx.R0 = Word((ctx.R13 + 12u));
                res = ctx.R0;
                ctx.Z = res == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D514, true));
                }
                else {
                    Scheduler.Cycles += (long)(FetchCycles(0x0205D500, 1, true));
                    Scheduler.Cycles += (long)(JumpCycles(0x0205D204, true));
                    goto resume_0x0205D204;
                }
            resume_0x0205D514:;
                Scheduler.Cycles += (long)(FetchCycles(0x0205D500, 3, true));
                // Both modes end here: R4 is passed to FUN_02026CE8, copied in through an add of
                // zero that also sets the flags.
                lhs = ctx.R4;
                rhs = 0u;
                res = lhs + rhs;
                ctx.N = (int)res < 0;
                ctx.Z = res == 0u;
                ctx.C = res < lhs;
                ctx.V = (int)((lhs ^ res) & (rhs ^ res)) < 0;
                ctx.R0 = res;
                Scheduler.Cycles += (long)(JumpCycles(0x02026CE8, true));
                ctx.R14 = 0x0205D51B;
                PushActiveCall(0x0205D51A);
                Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x0205D51A)) {
                    return;
                }
            resume_0x0205D51A:;
                Scheduler.Cycles += (long)(1L + FetchCycles(0x0205D500, 3, true));
                // Loads the result from sp+96, then undoes the 0x180-byte locals. Ends in the
                // register reload, whose stores mirror the prologue.
                ctx.R0 = Word((ctx.R13 + 96u));
                ctx.R13 = ctx.R13 + 0x180u;
                uint frameEnd = ctx.R13;
                ctx.R3 = Memory.Read32(frameEnd);
                ctx.R4 = Memory.Read32(frameEnd + 4u);
                ctx.R5 = Memory.Read32(frameEnd + 8u);
                ctx.R6 = Memory.Read32(frameEnd + 12u);
                ctx.R7 = Memory.Read32(frameEnd + 16u);
                // The return address is read from the slot where R14 was saved. Code that changed
                // that slot, or a resumed run, can make it differ from the R14 seen on entry.
                uint returnAddress = Memory.Read32(frameEnd + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(frameEnd, 6, false);
                ctx.R13 = frameEnd + 0x18u;
                Scheduler.Cycles += (long)(JumpCycles(returnAddress, (returnAddress & 0x1u) != 0u));
                // When the popped address is not the entry R14, a target inside this routine that
                // has a label is continued at that label.
                if ((returnAddress & 0xFFFFFFFEu) != __return) {
                    uint target = returnAddress & 0xFFFFFFFEu;
                    switch (target) {
                        case 0x0205CF30: goto resume_0x0205CF30;
                        case 0x0205CF3E: goto resume_0x0205CF3E;
                        case 0x0205CF40: goto resume_0x0205CF40;
                        case 0x0205CF4C: goto resume_0x0205CF4C;
                        case 0x0205CF5E: goto resume_0x0205CF5E;
                        case 0x0205CF82: goto resume_0x0205CF82;
                        case 0x0205CFB6: goto resume_0x0205CFB6;
                        case 0x0205CFC6: goto resume_0x0205CFC6;
                        case 0x0205CFCA: goto resume_0x0205CFCA;
                        case 0x0205CFDE: goto resume_0x0205CFDE;
                        case 0x0205CFE2: goto resume_0x0205CFE2;
                        case 0x0205CFEE: goto resume_0x0205CFEE;
                        case 0x0205CFFE: goto resume_0x0205CFFE;
                        case 0x0205D008: goto resume_0x0205D008;
                        case 0x0205D014: goto resume_0x0205D014;
                        case 0x0205D016: goto resume_0x0205D016;
                        case 0x0205D034: goto resume_0x0205D034;
                        case 0x0205D040: goto resume_0x0205D040;
                        case 0x0205D046: goto resume_0x0205D046;
                        case 0x0205D0AE: goto resume_0x0205D0AE;
                        case 0x0205D0C6: goto resume_0x0205D0C6;
                        case 0x0205D0D4: goto resume_0x0205D0D4;
                        case 0x0205D104: goto resume_0x0205D104;
                        case 0x0205D11C: goto resume_0x0205D11C;
                        case 0x0205D12A: goto resume_0x0205D12A;
                        case 0x0205D142: goto resume_0x0205D142;
                        case 0x0205D16C: goto resume_0x0205D16C;
                        case 0x0205D17E: goto resume_0x0205D17E;
                        case 0x0205D19E: goto resume_0x0205D19E;
                        case 0x0205D1A2: goto resume_0x0205D1A2;
                        case 0x0205D1AA: goto resume_0x0205D1AA;
                        case 0x0205D1AC: goto resume_0x0205D1AC;
                        case 0x0205D1BA: goto resume_0x0205D1BA;
                        case 0x0205D1BC: goto resume_0x0205D1BC;
                        case 0x0205D1E4: goto resume_0x0205D1E4;
                        case 0x0205D1F8: goto resume_0x0205D1F8;
                        case 0x0205D204: goto resume_0x0205D204;
                        case 0x0205D23C: goto resume_0x0205D23C;
                        case 0x0205D24A: goto resume_0x0205D24A;
                        case 0x0205D268: goto resume_0x0205D268;
                        case 0x0205D270: goto resume_0x0205D270;
                        case 0x0205D2A8: goto resume_0x0205D2A8;
                        case 0x0205D2B2: goto resume_0x0205D2B2;
                        case 0x0205D2B4: goto resume_0x0205D2B4;
                        case 0x0205D2BA: goto resume_0x0205D2BA;
                        case 0x0205D2BC: goto resume_0x0205D2BC;
                        case 0x0205D2FE: goto resume_0x0205D2FE;
                        case 0x0205D300: goto resume_0x0205D300;
                        case 0x0205D324: goto resume_0x0205D324;
                        case 0x0205D332: goto resume_0x0205D332;
                        case 0x0205D356: goto resume_0x0205D356;
                        case 0x0205D35E: goto resume_0x0205D35E;
                        case 0x0205D368: goto resume_0x0205D368;
                        case 0x0205D39A: goto resume_0x0205D39A;
                        case 0x0205D3A6: goto resume_0x0205D3A6;
                        case 0x0205D3AC: goto resume_0x0205D3AC;
                        case 0x0205D3BC: goto resume_0x0205D3BC;
                        case 0x0205D3C2: goto resume_0x0205D3C2;
                        case 0x0205D3DC: goto resume_0x0205D3DC;
                        case 0x0205D3F6: goto resume_0x0205D3F6;
                        case 0x0205D40E: goto resume_0x0205D40E;
                        case 0x0205D416: goto resume_0x0205D416;
                        case 0x0205D42A: goto resume_0x0205D42A;
                        case 0x0205D444: goto resume_0x0205D444;
                        case 0x0205D44A: goto resume_0x0205D44A;
                        case 0x0205D456: goto resume_0x0205D456;
                        case 0x0205D468: goto resume_0x0205D468;
                        case 0x0205D46C: goto resume_0x0205D46C;
                        case 0x0205D476: goto resume_0x0205D476;
                        case 0x0205D480: goto resume_0x0205D480;
                        case 0x0205D490: goto resume_0x0205D490;
                        case 0x0205D4A8: goto resume_0x0205D4A8;
                        case 0x0205D4AC: goto resume_0x0205D4AC;
                        case 0x0205D4BC: goto resume_0x0205D4BC;
                        case 0x0205D4CC: goto resume_0x0205D4CC;
                        case 0x0205D4DE: goto resume_0x0205D4DE;
                        case 0x0205D4EC: goto resume_0x0205D4EC;
                        case 0x0205D4FA: goto resume_0x0205D4FA;
                        case 0x0205D500: goto resume_0x0205D500;
                        case 0x0205D504: goto resume_0x0205D504;
                        case 0x0205D50C: goto resume_0x0205D50C;
                        case 0x0205D514: goto resume_0x0205D514;
                    }
                    // A target between 0x0205CF16 and 0x0205D52F that has no label cannot be
                    // continued, so JumpError is thrown with the address 0x0205D51E.
                    if (target - 0x0205CF16u < 0x61Au) {
                        throw JumpError("FUN_0205CF14", 0x0205D51E, returnAddress);
                    }
                    // Targets outside this routine run through IndirectJump, and TailJump is then
                    // given the current R14 and the entry return address to carry on from there.
                    uint link = ctx.R14;
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, link, __return);
                }
                // Only CPSR bit 5 changes here: 0xFFFFFFDF clears it, and bit 0 of the return
                // address sets it again, so an odd return address leaves the core in Thumb state.
                ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | (returnAddress & 1u) << 5, 255);
            }
        }
    }
}
