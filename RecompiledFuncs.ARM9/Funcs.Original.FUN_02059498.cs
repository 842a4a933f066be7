/*
 * Runs a guest Thumb routine on the emulated ARM9 context. It takes a selector in R0, returns at
 * once when R0 is above 3, and otherwise looks up a signed halfword offset in a table in guest
 * memory to pick one of four branches. One branch does a longer setup: a chain of calls,
 * read-modify-write updates to the halfwords at 0x04000008–0x0400000E and the word at 0x04000000,
 * and a call result kept at 0x021959EC. All four branches then call FUN_0202D3B8 with 0x020FF5E4,
 * then FUN_0205A270 or FUN_0205A344 with R0 = 4 and a branch-specific R1, then FUN_0202D400. R3–R7
 * and the return address sit in a 24-byte stack frame that each epilogue pops. Every call is
 * followed by a label, so an unwinding run can return early and later re-enter through the resume
 * checks at the top.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        // 0x02059498 - 0x020595B4 (284 bytes)
        public static void FUN_02059498(RecompContext ctx)
        {
            // Entry is noted before the resume check, so fresh calls and resumed calls both record
            // it.
            Recomp.NoteEntry(0x02059498u);
            // Holds the incoming link address with bit 0 (the Thumb bit) cleared; for example R14
            // = 0x02001235 gives 0x02001234. Each epilogue compares the popped return address
            // against it to choose between a plain return and a jump.
            uint __savedMode = ctx.R14 & 0xFFFFFFFEu;
            // On a resume, each TakePendingResume tests one address in the body, and the first
            // match jumps straight there, skipping the prologue. The stack frame and registers
            // must already be in the state that address expects. If none matches, execution falls
            // through to a normal entry.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020594B2u)) { goto L_020594B2; }
                if (Recomp.TakePendingResume(0x020594C2u)) { goto L_020594C2; }
                if (Recomp.TakePendingResume(0x020594C6u)) { goto L_020594C6; }
                if (Recomp.TakePendingResume(0x020594CCu)) { goto L_020594CC; }
                if (Recomp.TakePendingResume(0x02059506u)) { goto L_02059506; }
                if (Recomp.TakePendingResume(0x02059512u)) { goto L_02059512; }
                if (Recomp.TakePendingResume(0x0205951Au)) { goto L_0205951A; }
                if (Recomp.TakePendingResume(0x02059528u)) { goto L_02059528; }
                if (Recomp.TakePendingResume(0x0205953Cu)) { goto L_0205953C; }
                if (Recomp.TakePendingResume(0x02059548u)) { goto L_02059548; }
                if (Recomp.TakePendingResume(0x0205954Cu)) { goto L_0205954C; }
                if (Recomp.TakePendingResume(0x0205954Eu)) { goto L_0205954E; }
                if (Recomp.TakePendingResume(0x02059554u)) { goto L_02059554; }
                if (Recomp.TakePendingResume(0x0205955Eu)) { goto L_0205955E; }
                if (Recomp.TakePendingResume(0x02059562u)) { goto L_02059562; }
                if (Recomp.TakePendingResume(0x02059564u)) { goto L_02059564; }
                if (Recomp.TakePendingResume(0x0205956Au)) { goto L_0205956A; }
                if (Recomp.TakePendingResume(0x02059574u)) { goto L_02059574; }
                if (Recomp.TakePendingResume(0x02059578u)) { goto L_02059578; }
                if (Recomp.TakePendingResume(0x0205957Au)) { goto L_0205957A; }
                if (Recomp.TakePendingResume(0x02059580u)) { goto L_02059580; }
                if (Recomp.TakePendingResume(0x0205958Au)) { goto L_0205958A; }
                if (Recomp.TakePendingResume(0x0205958Eu)) { goto L_0205958E; }
            }
            // The first block's fetch is charged, the block is noted, and any due scheduler events
            // run before the stack is touched, so those events see the caller's register and stack
            // state.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059480u, 3, true);
            Recomp.NoteBlock(ctx, 0x02059498u);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02059498u);
            // Pushes R3, R4, R5, R6, R7 and R14 upward from SP-24: the lowest word is R3 and
            // offset 20 is the return address. All four epilogues read back this same layout.
            uint __oldSp_02059498 = ctx.R13;
            uint __addr_02059498 = __oldSp_02059498 - 24u;
            Memory.Write32(__addr_02059498, ctx.R3);
            Memory.Write32(__addr_02059498 + 4u, ctx.R4);
            Memory.Write32(__addr_02059498 + 8u, ctx.R5);
            Memory.Write32(__addr_02059498 + 12u, ctx.R6);
            Memory.Write32(__addr_02059498 + 16u, ctx.R7);
            Memory.Write32(__addr_02059498 + 20u, ctx.R14);
            // The six stores form one burst, so the saving for sequential accesses is taken off
            // the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_02059498, 6, true);
            ctx.R13 = __oldSp_02059498 - 24u;
            // Compares R0 with 3 and sets N, Z, C and V the way the guest compare does, so later
            // flag reads match.
            uint __subLhs_02059500 = ctx.R0;
            uint __subRhs_02059500 = 3u;
            uint __subRes_02059500 = __subLhs_02059500 - __subRhs_02059500;
            ctx.N = (int)__subRes_02059500 < 0;
            ctx.Z = __subRes_02059500 == 0;
            ctx.C = __subLhs_02059500 >= __subRhs_02059500;
            ctx.V = (((__subLhs_02059500 ^ __subRhs_02059500) & (__subLhs_02059500 ^ __subRes_02059500)) >> 31) != 0;
            // C set and Z clear means unsigned R0 > 3. Values such as 4, or 0xFFFFFFFF (negative
            // if read as signed), jump straight to the shared epilogue and do nothing else.
            if (ctx.C && !ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205958Eu, true);
                goto L_0205958E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059480u, 1, true) + CPUTiming.FetchCycles(0x020594A0u, 5, true);
            // Doubling R0 turns the selector into a byte offset into a table of halfword entries.
            // Only V is updated by this add.
            uint __addLhs_02059508 = ctx.R0;
            uint __addRhs_02059508 = ctx.R0;
            uint __addRes_02059508 = __addLhs_02059508 + __addRhs_02059508;
            ctx.V = (((__addLhs_02059508 ^ __addRes_02059508) & (__addRhs_02059508 ^ __addRes_02059508)) >> 31) != 0;
            ctx.R0 = __addRes_02059508;
            // Worked example: R0 = 2 gives 4, plus 0x020594A4 gives 0x020594A8, and the +6 reads
            // the halfword at 0x020594AE.
            ctx.R0 = ctx.R0 + 0x020594A4u;
            ctx.R0 = Loads.Halfword(ctx.R0 + 6u);
            ctx.R0 = ctx.R0 << 16;
            // The shift left then arithmetic shift right by 16 sign-extends the loaded halfword.
            // For example, 0xFFFE becomes -2, and 0x020594AC + (-2) gives 0x020594AA.
            uint __asrTmp_0205950C = (uint)((int)ctx.R0 >> 16);
            ctx.N = (int)__asrTmp_0205950C < 0;
            ctx.Z = __asrTmp_0205950C == 0;
            ctx.C = (ctx.R0 & (1u << (16 - 1))) != 0;
            ctx.R0 = __asrTmp_0205950C;
            uint __branchTarget_0205950D = 0x020594ACu + ctx.R0;
            Scheduler.Cycles += CPUTiming.JumpCycles(__branchTarget_0205950D, true);
            // Bit 0 of the target is dropped before matching. Only these four addresses are
            // accepted; any other table value throws SwitchError, which names the table's address
            // and the computed target.
            switch (__branchTarget_0205950D & 0xFFFFFFFEu)
            {
                case 0x020594B2u: goto L_020594B2;
                case 0x0205954Eu: goto L_0205954E;
                case 0x02059564u: goto L_02059564;
                case 0x0205957Au: goto L_0205957A;
            }
            throw Recomp.SwitchError("FUN_02059498", 0x020594A8u, __branchTarget_0205950D);
            // First branch. It sets up arguments R0 = 0, R1 = 0x62 << 20 = 0x06200000 and R2 = 2
            // << 16 = 0x20000 for FUN_01FF9814. It also zeroes R6, which is later stored as a
            // stack argument.
            L_020594B2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020594A0u, 7, true) + CPUTiming.FetchCycles(0x020594C0u, 1, true);
            ctx.R1 = 0x00000062u;
            ctx.R2 = 0x00000002u;
            ctx.R0 = 0x00000000u;
            ctx.R1 = ctx.R1 << 20;
            uint __shiftTmp_0205957C = ctx.R2 << 16;
            ctx.C = (ctx.R2 & (1u << (32 - 16))) != 0;
            ctx.R2 = __shiftTmp_0205957C;
            uint __movValue_0205957E = 0u;
            ctx.N = (int)__movValue_0205957E < 0;
            ctx.Z = __movValue_0205957E == 0;
            ctx.R6 = __movValue_0205957E;
            // This call is charged a fixed 2 cycles rather than a JumpCycles cost.
            Scheduler.Cycles += 2L;
            // The call pattern used throughout: R14 gets the return address with bit 0 set to mark
            // Thumb, and PushActiveCall records the resume point. After the callee, if the run is
            // unwinding and cannot resume here, the method returns with its frame still on the
            // guest stack. The label that follows is the matching resume target.
            ctx.R14 = 0x020594C3u;
            Recomp.PushActiveCall(0x020594C2u); 
            Funcs.FUN_01FF9814(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020594C2u)) return;
            L_020594C2:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020594C0u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02058C3Cu, true);
            ctx.R14 = 0x020594C7u;
            Recomp.PushActiveCall(0x020594C6u); 
            Funcs.FUN_02058C3C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020594C6u)) return;
            L_020594C6:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020594C0u, 3, true);
            // FUN_0200183C receives R0 = 0. The flags follow the guest move, which sets N and Z.
            uint __movValue_0205958A = 0u;
            ctx.N = (int)__movValue_0205958A < 0;
            ctx.Z = __movValue_0205958A == 0;
            ctx.R0 = __movValue_0205958A;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0200183Cu, true);
            ctx.R14 = 0x020594CDu;
            Recomp.PushActiveCall(0x020594CCu); 
            Funcs.FUN_0200183C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020594CCu)) return;
            L_020594CC:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x020594C0u, 10, true) + CPUTiming.FetchCycles(0x020594E0u, 16, true) + CPUTiming.FetchCycles(0x02059500u, 3, true);
            // Literal-pool word loads are charged through ReadWordCycles at the pool address, even
            // though the value is written here as a constant.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059590u);
            // R5 = 0x04000008 is the base of four consecutive halfwords. Each is read, has its low
            // two bits cleared with ~3 (R1), and then gets a new value in those bits. All other
            // bits are kept.
            ctx.R5 = 0x04000008u;
            ctx.R1 = 0x00000003u;
            ctx.R0 = Loads.Halfword(ctx.R5);
            ctx.R7 = 0x00000003u;
            ctx.R4 = 0x00000001u;
            // The first halfword is only cleared, leaving 00 in its low bits.
            ctx.R0 = ctx.R0 & ~ctx.R1;
            Memory.Write16(ctx.R5, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 2u);
            // R3 = 1 << 17 = 0x20000 is prepared here and is still in place as the fourth argument
            // when FUN_0205915C is called.
            ctx.R3 = ctx.R4 << 17;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            // The second halfword gets low bits 3 (from R7), the third gets 2 and the fourth gets
            // 1 (from R4). For example, 0x1F82 becomes 0x1F83 at +2.
            ctx.R0 = ctx.R0 | ctx.R7;
            Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R5 + 4u);
            ctx.R0 = 0x00000002u;
            ctx.R2 = ctx.R2 & ~ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            Memory.Write16(ctx.R5 + 4u, (ushort)ctx.R0);
            ctx.R0 = Loads.Halfword(ctx.R5 + 6u);
            // R2 = 0x62 << 20 = 0x06200000, the third argument to FUN_0205915C.
            ctx.R2 = 0x00000062u;
            ctx.R2 = ctx.R2 << 20;
            ctx.R0 = ctx.R0 & ~ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R4;
            Memory.Write16(ctx.R5 + 6u, (ushort)ctx.R0);
            // R0 = 1 << 13 = 0x2000 is written to [SP] as an outgoing stack argument. That word is
            // the saved-R3 slot, so the epilogue on this path loads R3 with whatever was last
            // stored there, not with the caller's R3.
            uint __shiftTmp_0205959C = ctx.R4 << 13;
            ctx.C = (ctx.R4 & (1u << (32 - 13))) != 0;
            ctx.R0 = __shiftTmp_0205959C;
            Memory.Write32(ctx.R13, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059594u);
            // First two arguments for FUN_0205915C: R0 = 0x02195C04 and R1 = 1.
            ctx.R0 = 0x02195C04u;
            uint __movValue_020595BC = 0x00000001u;
            ctx.N = (int)__movValue_020595BC < 0;
            ctx.Z = __movValue_020595BC == 0;
            ctx.R1 = __movValue_020595BC;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205915Cu, true);
            ctx.R14 = 0x02059507u;
            Recomp.PushActiveCall(0x02059506u); 
            Funcs.FUN_0205915C(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059506u)) return;
            L_02059506:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059500u, 6, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059594u);
            // Arguments for FUN_02059198: the same R0 = 0x02195C04, R1 = R7 << 8 = 0x300 (R7 is
            // still 3), R2 = 1 and R3 = 0.
            ctx.R0 = 0x02195C04u;
            uint __shiftTmp_020595D6 = ctx.R7 << 8;
            ctx.C = (ctx.R7 & (1u << (32 - 8))) != 0;
            ctx.R1 = __shiftTmp_020595D6;
            ctx.R2 = 0x00000001u;
            uint __movValue_020595DE = 0u;
            ctx.N = (int)__movValue_020595DE < 0;
            ctx.Z = __movValue_020595DE == 0;
            ctx.R3 = __movValue_020595DE;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02059198u, true);
            ctx.R14 = 0x02059513u;
            Recomp.PushActiveCall(0x02059512u); 
            Funcs.FUN_02059198(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059512u)) return;
            L_02059512:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059500u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02059598u);
            // The result of FUN_02059198 is stored at 0x021959A8 + 68 = 0x021959EC. R0 is left
            // unchanged, so FUN_02057E30 receives that same value as its first argument.
            ctx.R7 = 0x021959A8u;
            Memory.Write32(ctx.R7 + 68u, ctx.R0);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057E30u, true);
            ctx.R14 = 0x0205951Bu;
            Recomp.PushActiveCall(0x0205951Au); 
            Funcs.FUN_02057E30(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205951Au)) return;
            L_0205951A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059500u, 3, true) + CPUTiming.FetchCycles(0x02059520u, 4, true);
            // R6 (zero since the branch start) replaces the stack argument at [SP]. R0 is reloaded
            // from 0x021959EC instead of reused, because FUN_02057E30 may have changed it. R7 and
            // R6 are read after earlier calls, so they must come back unchanged from those calls.
            Memory.Write32(ctx.R13, ctx.R6);
            ctx.R0 = Loads.Word(ctx.R7 + 68u);
            ctx.R1 = 0x00000000u;
            ctx.R2 = 0x00000000u;
            uint __movValue_020595F4 = 0u;
            ctx.N = (int)__movValue_020595F4 < 0;
            ctx.Z = __movValue_020595F4 == 0;
            ctx.R3 = __movValue_020595F4;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02057E44u, true);
            ctx.R14 = 0x02059529u;
            Recomp.PushActiveCall(0x02059528u); 
            Funcs.FUN_02057E44(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059528u)) return;
            L_02059528:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059520u, 10, true);
            // R5 steps back 8 bytes from 0x04000008 to 0x04000000, and the word there is read.
            ctx.R5 = ctx.R5 - 8u;
            ctx.R1 = Loads.Word(ctx.R5);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205959Cu);
            // The mask 0xFFFFE0FF clears bits 8–12, and R4 + 0xFF = 1 + 0xFF = 0x100 then sets
            // only bit 8 among them. Example: 0x00010F23 becomes 0x00010023, then 0x00010123. C
            // and V come from the add; N and Z come from the OR.
            ctx.R0 = 0xFFFFE0FFu;
            uint __addLhs_02059602 = ctx.R4;
            uint __addRhs_02059602 = 0x000000FFu;
            uint __addRes_02059602 = __addLhs_02059602 + __addRhs_02059602;
            ctx.C = __addRes_02059602 < __addLhs_02059602;
            ctx.V = (((__addLhs_02059602 ^ __addRes_02059602) & (__addRhs_02059602 ^ __addRes_02059602)) >> 31) != 0;
            ctx.R4 = __addRes_02059602;
            ctx.R0 = ctx.R0 & ctx.R1;
            uint __orrRes_02059606 = ctx.R0 | ctx.R4;
            ctx.N = (int)__orrRes_02059606 < 0;
            ctx.Z = __orrRes_02059606 == 0;
            ctx.R0 = __orrRes_02059606;
            Memory.Write32(ctx.R5, ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595A0u);
            // The closing sequence starts here: FUN_0202D3B8 with R0 = 0x020FF5E4, then
            // FUN_0205A270 with R0 = 4, R1 = 0x020FF5FA, R2 = 0 and R3 = 3, then FUN_0202D400. The
            // other three branches use the same pair of outer calls around FUN_0205A344.
            ctx.R0 = 0x020FF5E4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D3B8u, true);
            ctx.R14 = 0x0205953Du;
            Recomp.PushActiveCall(0x0205953Cu); 
            Funcs.FUN_0202D3B8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205953Cu)) return;
            L_0205953C:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059520u, 2, true) + CPUTiming.FetchCycles(0x02059540u, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595A4u);
            ctx.R1 = 0x020FF5FAu;
            ctx.R0 = 0x00000004u;
            ctx.R2 = 0x00000000u;
            uint __movValue_02059618 = 0x00000003u;
            ctx.N = (int)__movValue_02059618 < 0;
            ctx.Z = __movValue_02059618 == 0;
            ctx.R3 = __movValue_02059618;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A270u, true);
            ctx.R14 = 0x02059549u;
            Recomp.PushActiveCall(0x02059548u); 
            Funcs.FUN_0205A270(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059548u)) return;
            L_02059548:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059540u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D400u, true);
            ctx.R14 = 0x0205954Du;
            Recomp.PushActiveCall(0x0205954Cu); 
            Funcs.FUN_0202D400(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205954Cu)) return;
            L_0205954C:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02059540u, 1, true);
            uint __addr_02059624 = ctx.R13;
            ctx.R3 = Memory.Read32(__addr_02059624);
            ctx.R4 = Memory.Read32(__addr_02059624 + 4u);
            ctx.R5 = Memory.Read32(__addr_02059624 + 8u);
            ctx.R6 = Memory.Read32(__addr_02059624 + 12u);
            ctx.R7 = Memory.Read32(__addr_02059624 + 16u);
            uint __loadTmp_02059632 = Memory.Read32(__addr_02059624 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_02059624, 6, false);
            ctx.R13 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__loadTmp_02059632, (__loadTmp_02059632 & 1u) != 0);
            // If the popped address equals the entry link address (bit 0 ignored), execution goes
            // to the CPSR update and returns. Otherwise the address is treated as a jump: a known
            // label is entered with goto, an address inside 0x0205949A–0x020595B4 that is not a
            // label throws JumpError, and any other address goes to IndirectJump and then
            // TailJump. TailJump receives the R14 value from that moment and the entry link
            // address.
            if ((__loadTmp_02059632 & 0xFFFFFFFEu) != __savedMode)
            {
                switch (__loadTmp_02059632 & 0xFFFFFFFEu)
                {
                    case 0x020594B2u: goto L_020594B2;
                    case 0x0205954Eu: goto L_0205954E;
                    case 0x02059564u: goto L_02059564;
                    case 0x0205957Au: goto L_0205957A;
                    case 0x0205958Eu: goto L_0205958E;
                }
                if ((__loadTmp_02059632 & 0xFFFFFFFEu) >= 0x0205949Au && (__loadTmp_02059632 & 0xFFFFFFFEu) < 0x020595B4u) throw Recomp.JumpError("FUN_02059498", 0x0205954Cu, __loadTmp_02059632);
                uint __cpsrSetReg2_02059634 = ctx.R14;
                Recomp.IndirectJump(ctx, __loadTmp_02059632);
                Recomp.TailJump(ctx, __cpsrSetReg2_02059634, __savedMode);
            }
            // Before returning, the Thumb bit of CPSR (bit 5) is set from bit 0 of the return
            // address.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020u) | (((__loadTmp_02059632) & 1u) << 5), 0xFF);
            return;
            L_0205954E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059540u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595A0u);
            ctx.R0 = 0x020FF5E4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D3B8u, true);
            ctx.R14 = 0x02059555u;
            Recomp.PushActiveCall(0x02059554u); 
            Funcs.FUN_0202D3B8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059554u)) return;
            L_02059554:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059540u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595A8u);
            ctx.R1 = 0x020FF5FFu;
            ctx.R0 = 0x00000004u;
            uint __movValue_02059628 = 0x00000000u;
            ctx.N = (int)__movValue_02059628 < 0;
            ctx.Z = __movValue_02059628 == 0;
            ctx.R2 = __movValue_02059628;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A344u, true);
            ctx.R14 = 0x0205955Fu;
            Recomp.PushActiveCall(0x0205955Eu); 
            Funcs.FUN_0205A344(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205955Eu)) return;
            L_0205955E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059540u, 1, true) + CPUTiming.FetchCycles(0x02059560u, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D400u, true);
            ctx.R14 = 0x02059563u;
            Recomp.PushActiveCall(0x02059562u); 
            Funcs.FUN_0202D400(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059562u)) return;
            L_02059562:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02059560u, 1, true);
            uint __addr_02059638 = ctx.R13;
            ctx.R3 = Memory.Read32(__addr_02059638);
            ctx.R4 = Memory.Read32(__addr_02059638 + 4u);
            ctx.R5 = Memory.Read32(__addr_02059638 + 8u);
            ctx.R6 = Memory.Read32(__addr_02059638 + 12u);
            ctx.R7 = Memory.Read32(__addr_02059638 + 16u);
            uint __loadTmp_0205964C = Memory.Read32(__addr_02059638 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_02059638, 6, false);
            ctx.R13 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__loadTmp_0205964C, (__loadTmp_0205964C & 1u) != 0);
            if ((__loadTmp_0205964C & 0xFFFFFFFEu) != __savedMode)
            {
                switch (__loadTmp_0205964C & 0xFFFFFFFEu)
                {
                    case 0x020594B2u: goto L_020594B2;
                    case 0x0205954Eu: goto L_0205954E;
                    case 0x02059564u: goto L_02059564;
                    case 0x0205957Au: goto L_0205957A;
                    case 0x0205958Eu: goto L_0205958E;
                }
                if ((__loadTmp_0205964C & 0xFFFFFFFEu) >= 0x0205949Au && (__loadTmp_0205964C & 0xFFFFFFFEu) < 0x020595B4u) throw Recomp.JumpError("FUN_02059498", 0x02059562u, __loadTmp_0205964C);
                uint __cpsrSetReg2_0205963A = ctx.R14;
                Recomp.IndirectJump(ctx, __loadTmp_0205964C);
                Recomp.TailJump(ctx, __cpsrSetReg2_0205963A, __savedMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020u) | (((__loadTmp_0205964C) & 1u) << 5), 0xFF);
            return;
            L_02059564:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059560u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595A0u);
            ctx.R0 = 0x020FF5E4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D3B8u, true);
            ctx.R14 = 0x0205956Bu;
            Recomp.PushActiveCall(0x0205956Au); 
            Funcs.FUN_0202D3B8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205956Au)) return;
            L_0205956A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059560u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595ACu);
            ctx.R1 = 0x020FF609u;
            ctx.R0 = 0x00000004u;
            uint __movValue_0205963E = 0u;
            ctx.N = (int)__movValue_0205963E < 0;
            ctx.Z = __movValue_0205963E == 0;
            ctx.R2 = __movValue_0205963E;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A344u, true);
            ctx.R14 = 0x02059575u;
            Recomp.PushActiveCall(0x02059574u); 
            Funcs.FUN_0205A344(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059574u)) return;
            L_02059574:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059560u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D400u, true);
            ctx.R14 = 0x02059579u;
            Recomp.PushActiveCall(0x02059578u); 
            Funcs.FUN_0202D400(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059578u)) return;
            L_02059578:
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02059560u, 1, true);
            uint __addr_02059578 = ctx.R13;
            ctx.R3 = Memory.Read32(__addr_02059578);
            ctx.R4 = Memory.Read32(__addr_02059578 + 4u);
            ctx.R5 = Memory.Read32(__addr_02059578 + 8u);
            ctx.R6 = Memory.Read32(__addr_02059578 + 12u);
            ctx.R7 = Memory.Read32(__addr_02059578 + 16u);
            uint __loadTmp_02059578 = Memory.Read32(__addr_02059578 + 20u);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_02059578, 6, false);
            ctx.R13 = ctx.R13 + 24u;
            Scheduler.Cycles += CPUTiming.JumpCycles(__loadTmp_02059578, (__loadTmp_02059578 & 1u) != 0);
            if ((__loadTmp_02059578 & 0xFFFFFFFEu) != __savedMode)
            {
                switch (__loadTmp_02059578 & 0xFFFFFFFEu)
                {
                    case 0x020594B2u: goto L_020594B2;
                    case 0x0205954Eu: goto L_0205954E;
                    case 0x02059564u: goto L_02059564;
                    case 0x0205957Au: goto L_0205957A;
                    case 0x0205958Eu: goto L_0205958E;
                }
                if ((__loadTmp_02059578 & 0xFFFFFFFEu) >= 0x0205949Au && (__loadTmp_02059578 & 0xFFFFFFFEu) < 0x020595B4u) throw Recomp.JumpError("FUN_02059498", 0x02059578u, __loadTmp_02059578);
                uint __cpsrSetReg2_02059578 = ctx.R14;
                Recomp.IndirectJump(ctx, __loadTmp_02059578);
                Recomp.TailJump(ctx, __cpsrSetReg2_02059578, __savedMode);
            }
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020u) | (((__loadTmp_02059578) & 1u) << 5), 0xFF);
            return;
            L_0205957A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059560u, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595A0u);
            ctx.R0 = 0x020FF5E4u;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D3B8u, true);
            ctx.R14 = 0x02059581u;
            Recomp.PushActiveCall(0x02059580u); 
            Funcs.FUN_0202D3B8(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02059580u)) return;
            L_02059580:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059580u, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020595B0u);
            ctx.R1 = 0x020FF611u;
            ctx.R0 = 0x00000004u;
            uint __movValue_02059584 = 0u;
            ctx.N = (int)__movValue_02059584 < 0;
            ctx.Z = __movValue_02059584 == 0;
            ctx.R2 = __movValue_02059584;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205A344u, true);
            ctx.R14 = 0x0205958Bu;
            Recomp.PushActiveCall(0x0205958Au); 
            Funcs.FUN_0205A344(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205958Au)) return;
            L_0205958A:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02059580u, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0202D400u, true);
            ctx.R14 = 0x0205958Fu;
            Recomp.PushActiveCall(0x0205958Eu); 
            Funcs.FUN_0202D400(ctx);
            Recomp.PopActiveCall(); if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205958Eu)) return;
            L_0205958E:
            uint __loadTmp_0205965E;
            // The do/while(false) lets a matching return address break out to the final CPSR
            // write, while the other cases leave through goto, an exception or TailJump. A goto to
            // L_0205958E re-enters above the loop and pops another frame.
            do
            {
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02059580u, 1, true);
                uint __addr_0205964A = ctx.R13;
                ctx.R3 = Memory.Read32(__addr_0205964A);
                ctx.R4 = Memory.Read32(__addr_0205964A + 4u);
                ctx.R5 = Memory.Read32(__addr_0205964A + 8u);
                ctx.R6 = Memory.Read32(__addr_0205964A + 12u);
                ctx.R7 = Memory.Read32(__addr_0205964A + 16u);
                __loadTmp_0205965E = Memory.Read32(__addr_0205964A + 20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__addr_0205964A, 6, false);
                ctx.R13 = ctx.R13 + 24u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__loadTmp_0205965E, (__loadTmp_0205965E & 1u) != 0);
                // A matching return address breaks out; no label lookup is needed for it.
                if ((__loadTmp_0205965E & 0xFFFFFFFEu) == __savedMode) break;
                switch (__loadTmp_0205965E & 0xFFFFFFFEu)
                {
                    case 0x020594B2u: goto L_020594B2;
                    case 0x0205954Eu: goto L_0205954E;
                    case 0x02059564u: goto L_02059564;
                    case 0x0205957Au: goto L_0205957A;
                    case 0x0205958Eu: goto L_0205958E;
                }
                // Addresses inside this routine's range that are not one of the listed labels
                // cannot be continued here, so they throw JumpError reporting source 0x0205958E.
                if ((__loadTmp_0205965E & 0xFFFFFFFEu) >= 0x0205949Au && (__loadTmp_0205965E & 0xFFFFFFFEu) < 0x020595B4u) throw Recomp.JumpError("FUN_02059498", 0x0205958Eu, __loadTmp_0205965E);
                uint __cpsrSetReg2_02059660 = ctx.R14;
                Recomp.IndirectJump(ctx, __loadTmp_0205965E);
                Recomp.TailJump(ctx, __cpsrSetReg2_02059660, __savedMode);
            }
            while (false);
            // The Thumb bit (bit 5) of CPSR is set from bit 0 of the popped return address before
            // the method ends.
            ctx.WriteCPSR((ctx.CPSR & ~(uint)0x00000020u) | (((__loadTmp_0205965E) & 1u) << 5), 0xFF);
        }
    }
}
