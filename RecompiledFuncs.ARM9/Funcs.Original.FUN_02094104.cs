/*
 * Walks a list of entries that FUN_02094558 produces. Two scratch buffers come from FUN_02026C94
 * and are passed, with the caller's arguments, to FUN_02094558. Each index then picks a 176-byte
 * entry in the table at 35282664 and a type number, and both buffers go to FUN_02026CE8 on the way
 * out. Entries are tied together through slot bytes at +169 and +170 of the table entries, and
 * through 288-byte records found via the word at 35288364+20, where +160 of one record gets
 * another record's address. Several type groups call this same routine again; afterwards the byte
 * read from sp+40 is used as the linked slot. The index and count live in the frame because R0 to
 * R3 are overwritten by every call and by the dispatch, while R4 to R7 survive because each level
 * of this routine saves and restores them.
 */
using System;
using System.Buffers.Binary;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Asks FUN_02094558 for a count, then walks every index below it, reading a slot byte
            /// and a type halfword for each. Entries whose halfword at +2 is 501 are paired with an
            /// entry holding 502. Certain type numbers make a nested call to this same routine, and
            /// the slot it yields is linked back to the current one. Returns the count in R0, and
            /// both buffers go to FUN_02026CE8 on every path that reaches the epilogue.
            /// </summary>
            public static void FUN_02094104(RecompContext ctx)
            {
                // 34160900 is this routine's own address. The nested calls further down also
                // charge their jump to this value, so each of them enters FUN_02094104 again with
                // a fresh 72-byte frame of its own. They do not share locals with the level that
                // called them.
                NoteEntry(34160900u);
                // The entry link register without its Thumb bit. The epilogue compares the popped
                // return address against it to tell a normal return from a jump.
                uint function_exit_marker = ctx.R14 & 0xFFFFFFFEu;
                // When a call below unwound instead of returning, re-entry resumes at the label
                // recorded for that call or block address. Each key is a return point with the
                // Thumb bit clear.
                if (HasPendingResume)
                {
                    if (TakePendingResume(34160918u))
                    {
                        goto L0;
                    }
                    if (TakePendingResume(34160926u))
                    {
                        goto L1;
                    }
                    if (TakePendingResume(34160966u))
                    {
                        goto L2;
                    }
                    if (TakePendingResume(34160974u))
                    {
                        goto L3;
                    }
                    if (TakePendingResume(34160978u))
                    {
                        goto L4;
                    }
                    if (TakePendingResume(34161018u))
                    {
                        goto L5;
                    }
                    if (TakePendingResume(34161046u))
                    {
                        goto L6;
                    }
                    if (TakePendingResume(34161052u))
                    {
                        goto L7;
                    }
                    if (TakePendingResume(34161056u))
                    {
                        goto L8;
                    }
                    if (TakePendingResume(34161082u))
                    {
                        goto L9;
                    }
                    if (TakePendingResume(34161094u))
                    {
                        goto L10;
                    }
                    if (TakePendingResume(34161096u))
                    {
                        goto L11;
                    }
                    if (TakePendingResume(34161098u))
                    {
                        goto L12;
                    }
                    if (TakePendingResume(34161116u))
                    {
                        goto L13;
                    }
                    if (TakePendingResume(34161118u))
                    {
                        goto L14;
                    }
                    if (TakePendingResume(34161134u))
                    {
                        goto L15;
                    }
                    if (TakePendingResume(34161142u))
                    {
                        goto L16;
                    }
                    if (TakePendingResume(34161182u))
                    {
                        goto L17;
                    }
                    if (TakePendingResume(34161198u))
                    {
                        goto L18;
                    }
                    if (TakePendingResume(34161206u))
                    {
                        goto L19;
                    }
                    if (TakePendingResume(34161222u))
                    {
                        goto L20;
                    }
                    if (TakePendingResume(34161230u))
                    {
                        goto L21;
                    }
                    if (TakePendingResume(34161276u))
                    {
                        goto L22;
                    }
                    if (TakePendingResume(34161284u))
                    {
                        goto L23;
                    }
                    if (TakePendingResume(34161308u))
                    {
                        goto L24;
                    }
                    if (TakePendingResume(34161314u))
                    {
                        goto L25;
                    }
                    if (TakePendingResume(34161316u))
                    {
                        goto L26;
                    }
                    if (TakePendingResume(34161318u))
                    {
                        goto L27;
                    }
                    if (TakePendingResume(34161338u))
                    {
                        goto L28;
                    }
                    if (TakePendingResume(34161354u))
                    {
                        goto L29;
                    }
                    if (TakePendingResume(34161360u))
                    {
                        goto L30;
                    }
                    if (TakePendingResume(34161362u))
                    {
                        goto L31;
                    }
                    if (TakePendingResume(34161364u))
                    {
                        goto L32;
                    }
                    if (TakePendingResume(34161388u))
                    {
                        goto L33;
                    }
                    if (TakePendingResume(34161396u))
                    {
                        goto L34;
                    }
                    if (TakePendingResume(34161420u))
                    {
                        goto L35;
                    }
                    if (TakePendingResume(34161502u))
                    {
                        goto L36;
                    }
                    if (TakePendingResume(34161528u))
                    {
                        goto L37;
                    }
                    if (TakePendingResume(34161548u))
                    {
                        goto L38;
                    }
                    if (TakePendingResume(34161594u))
                    {
                        goto L39;
                    }
                    if (TakePendingResume(34161622u))
                    {
                        goto L40;
                    }
                    if (TakePendingResume(34161644u))
                    {
                        goto L41;
                    }
                    if (TakePendingResume(34161648u))
                    {
                        goto L42;
                    }
                    if (TakePendingResume(34161650u))
                    {
                        goto L43;
                    }
                    if (TakePendingResume(34161700u))
                    {
                        goto L44;
                    }
                    if (TakePendingResume(34161726u))
                    {
                        goto L45;
                    }
                    if (TakePendingResume(34161732u))
                    {
                        goto L46;
                    }
                    if (TakePendingResume(34161762u))
                    {
                        goto L47;
                    }
                    if (TakePendingResume(34161794u))
                    {
                        goto L48;
                    }
                    if (TakePendingResume(34161804u))
                    {
                        goto L49;
                    }
                    if (TakePendingResume(34161828u))
                    {
                        goto L50;
                    }
                    if (TakePendingResume(34161836u))
                    {
                        goto L51;
                    }
                    if (TakePendingResume(34161860u))
                    {
                        goto L52;
                    }
                    if (TakePendingResume(34161960u))
                    {
                        goto L53;
                    }
                    if (TakePendingResume(34161964u))
                    {
                        goto L54;
                    }
                    if (TakePendingResume(34161976u))
                    {
                        goto L55;
                    }
                    if (TakePendingResume(34161982u))
                    {
                        goto L56;
                    }
                    if (TakePendingResume(34161988u))
                    {
                        goto L57;
                    }
                }
                // Fetch cycles are charged before the block runs. HandleEvents runs pending
                // scheduler events once the count reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34160896u, 9, true);
                NoteBlock(ctx, 34160900u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 34160900u);
                }
                // Frame after this: sp+0..20 holds outgoing stack arguments, sp+24 the count,
                // sp+28 the halfword buffer, sp+32 the byte buffer, sp+36 the index, sp+40 the
                // nested call's slot byte, and sp+42 the block passed on.
                uint v74 = ctx.R13;
                // Six words are pushed: R3 through R7 and then the link register, from sp-24 up to
                // sp-4. The link register lands at the highest slot, and the epilogue reads it
                // back from +20 after dropping the locals.
                uint v2 = v74 - 24;
                Memory.Write32(v2, ctx.R3);
                Memory.Write32(v2 + 4, ctx.R4);
                Memory.Write32(v2 + 8, ctx.R5);
                Memory.Write32(v2 + 12, ctx.R6);
                Memory.Write32(v2 + 16, ctx.R7);
                Memory.Write32(v2 + 20, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(v2, 6, true);
                ctx.R13 = v74 - 24;
                // The extra 48 bytes hold locals and outgoing stack arguments. Together with the
                // 24 saved bytes this gives the 72-byte frame. Changing either size would move the
                // caller's stack arguments away from sp+72, +76 and +80, where the code below
                // reads them.
                ctx.R13 = ctx.R13 - 48;
                // The arguments move to R5, R6, R7 and R4, which are saved above and so survive
                // every call below.
                ctx.R5 = ctx.R0;
                // 17 is the argument for the first FUN_02026C94 call. R0 can only be overwritten
                // here, between the argument moves, because R5 already holds the caller's R0.
                ctx.R0 = 17u;
                ctx.R6 = ctx.R1;
                ctx.R7 = ctx.R2;
                // An add of zero copies R3 and sets the flags as the emulated instruction would. C
                // and V always come out clear.
                uint v30 = ctx.R3;
                uint v31 = 0u;
                uint v4 = v30 + v31;
                ctx.N = (int)v4 < 0;
                ctx.Z = v4 == 0;
                ctx.C = v4 < v30;
                ctx.V = (int)((v30 ^ v4) & (v31 ^ v4)) < 0;
                ctx.R4 = v4;
                // 33713300 is FUN_02026C94's address, so the jump cost is charged against the
                // callee's entry before the call is made.
                Scheduler.Cycles += CPUTiming.JumpCycles(33713300u, true);
                // The odd return address keeps the Thumb bit, so the callee comes back in Thumb
                // state. The resume key is the same address with bit 0 clear.
                ctx.R14 = 34160919u;
                // PushActiveCall, PopActiveCall and TryResumeAt all use the same return key, here
                // 34160918. The pending-resume list at entry uses it too. If a call site moves,
                // all four values must change together.
                PushActiveCall(34160918u);
                ARM9.Funcs.FUN_02026C94(ctx);
                PopActiveCall();
                // While unwinding, leave at once unless this call site is the resume target.
                if (IsUnwinding && !TryResumeAt(34160918u))
                {
                    return;
                }
                L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(34160896u, 4, true);
                // The result of FUN_02026C94(17) is kept at sp+32. It is indexed by bytes.
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                // The second request is 34, twice the 17 of the first, which matches the two-byte
                // stride used when this buffer is indexed. N and Z are set as by a flag-setting
                // move of the constant.
                uint v5 = 34u;
                ctx.N = (int)v5 < 0;
                ctx.Z = v5 == 0;
                ctx.R0 = v5;
                Scheduler.Cycles += CPUTiming.JumpCycles(33713300u, true);
                ctx.R14 = 34160927u;
                PushActiveCall(34160926u);
                ARM9.Funcs.FUN_02026C94(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34160926u))
                {
                    return;
                }
                L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(34160896u, 1, true) + CPUTiming.FetchCycles(34160928u, 16, true) + CPUTiming.FetchCycles(34160960u, 3, true);
                // The result of FUN_02026C94(34) is kept at sp+28. It is indexed by halfwords
                // (index*2).
                Memory.Write32(ctx.R13 + 28, ctx.R0);
                // The frame is 72 bytes (24 saved and 48 local), so sp+72, +76 and +80 are the
                // caller's three stack arguments. They are forwarded as FUN_02094558's first three
                // stack arguments, followed by both buffers and the address sp+42.
                ctx.R0 = Loads.Word(ctx.R13 + 72);
                ctx.R1 = ctx.R6;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 76);
                ctx.R2 = ctx.R7;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 80);
                // R1, R2 and R3 get the caller's R1, R2 and R3 back from R6, R7 and R4.
                // FUN_02094558 therefore sees the same register arguments this routine received,
                // and R0 follows at the flag-setting copy below.
                ctx.R3 = ctx.R4;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // sp+32 and sp+28 were stored just above, so both buffer pointers exist before
                // they are passed as FUN_02094558's fourth and fifth stack arguments.
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                Memory.Write32(ctx.R13 + 16, ctx.R0);
                // sp+42 is passed as the sixth stack argument. The same block is later filled per
                // type at L46.
                ctx.R0 = ctx.R13 + 40;
                ctx.R0 = ctx.R0 + 2;
                Memory.Write32(ctx.R13 + 20, ctx.R0);
                // The same flag-setting copy as the one above R4's set-up, here moving the
                // caller's first argument from R5 into R0 for FUN_02094558.
                uint v32 = ctx.R5;
                uint v33 = 0u;
                uint v6 = v32 + v33;
                ctx.N = (int)v6 < 0;
                ctx.Z = v6 == 0;
                ctx.C = v6 < v32;
                ctx.V = (int)((v32 ^ v6) & (v33 ^ v6)) < 0;
                ctx.R0 = v6;
                // 34162008 is FUN_02094558's address. It is also where the epilogue's range check
                // ends, so an address at or beyond it is not treated as a point inside this
                // routine.
                Scheduler.Cycles += CPUTiming.JumpCycles(34162008u, true);
                ctx.R14 = 34160967u;
                PushActiveCall(34160966u);
                ARM9.Funcs.FUN_02094558(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34160966u))
                {
                    return;
                }
                L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(34160960u, 3, true);
                // The count from FUN_02094558 bounds the walk and is the return value.
                Memory.Write32(ctx.R13 + 24, ctx.R0);
                // R4 is the caller's R3. Every nested call below passes the nonzero address sp+40
                // there, so a nested level always runs its walk. Only an outside caller that
                // passes zero skips it.
                uint v34 = ctx.R4;
                uint v35 = 0u;
                uint reg = v34 - v35;
                ctx.N = (int)reg < 0;
                ctx.Z = reg == 0;
                ctx.C = v34 >= v35;
                ctx.V = (int)((v34 ^ v35) & (v34 ^ reg)) < 0;
                // A zero fourth argument skips the walk entirely. The buffers are still handed
                // back and the count is still returned.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34160974u, true);
                    goto L3;
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34160960u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161976u, true);
                    goto L55;
                }
                L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(34160960u, 2, true);
                // R0 is only a carrier here. L54 stores it to sp+36 before comparing, which is how
                // the index gets its starting value of 0.
                ctx.R0 = 0u;
                // The index starts at 0 and is checked against the count before the first body
                // runs.
                Scheduler.Cycles += CPUTiming.JumpCycles(34161964u, true);
                goto L54;
                L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(34160960u, 7, true) + CPUTiming.FetchCycles(34160992u, 9, true);
                // L4 is the loop head for each index. Its event check lets scheduled events run
                // between entries, so a long walk does not hold them back until the end.
                NoteBlock(ctx, 34160978u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 34160978u);
                }
                // The index is reloaded from sp+36 on every pass. R0 is reused as scratch by the
                // dispatch thresholds and is overwritten by every nested call, so it cannot carry
                // the index.
                ctx.R1 = Loads.Word(ctx.R13 + 32);
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                // R6 is the slot byte at the index, and R5 is the type halfword at twice the
                // index. The table entry is 35282664 + slot*176. For example, slot 3 gives
                // 35283192.
                ctx.R6 = Memory.Read8(ctx.R1 + ctx.R0);
                // For example, index 5 reads its slot at byte buffer +5 and its type at halfword
                // buffer +10.
                ctx.R1 = ctx.R0 << 1;
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                // The type is read unsigned, so it lies in 0..65535, and none of the signed
                // comparisons of the dispatch below ever sees a negative type.
                ctx.R5 = Loads.Halfword(ctx.R0 + ctx.R1);
                ctx.R0 = 176u;
                ctx.R1 = ctx.R6;
                uint v36 = ctx.R0 * ctx.R1;
                ctx.R1 = v36;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161676u);
                ctx.R0 = 35282664u;
                // R4 keeps the current entry's address for the whole body. The link writes at +169
                // after the nested calls rely on it, because it is not recomputed there.
                ctx.R4 = ctx.R0 + ctx.R1;
                ctx.R0 = 2u;
                // Only an entry whose signed halfword at +2 is 501 starts the partner search. The
                // type dispatch runs either way.
                ctx.R0 = Loads.SignedHalfword(ctx.R4 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161680u);
                ctx.R1 = 501u;
                // Only equality matters for this test. R1 keeps 501 afterward, so the partner
                // value can be formed as R1 + 1 without another constant.
                uint v37 = ctx.R0 - ctx.R1;
                ctx.Z = v37 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161056u, true);
                    goto L8;
                }
                // Searches slots 7 through 16 for an entry whose halfword at +2 (R7 = 2) equals
                // 502 (R2 = 501+1).
                Scheduler.Cycles += CPUTiming.FetchCycles(34160992u, 4, true);
                ctx.R0 = 7u;
                ctx.R7 = 2u;
                ctx.R2 = ctx.R1 + 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34161052u, true);
                goto L7;
                L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(34160992u, 3, true) + CPUTiming.FetchCycles(34161024u, 5, true);
                NoteBlock(ctx, 34161018u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 34161018u);
                }
                ctx.R1 = 176u;
                // Each candidate is addressed the same way as the current entry, 35282664 +
                // slot*176. For example, slot 7 gives 35283896 and slot 16 gives 35285480.
                ctx.R3 = ctx.R0;
                uint v38 = ctx.R1 * ctx.R3;
                ctx.R3 = v38;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161676u);
                ctx.R1 = 35282664u;
                ctx.R3 = ctx.R1 + ctx.R3;
                // The candidate's halfword at +2 is read signed, like the current entry's. The
                // current entry holds 501, so it can never match 502 itself, even when its own
                // slot lies in 7..16.
                ctx.R1 = Loads.SignedHalfword(ctx.R3 + ctx.R7);
                uint v39 = ctx.R1 - ctx.R2;
                ctx.Z = v39 == 0;
                // On the first match, the current entry's byte +169 gets the found slot R0, and
                // the found entry's byte +170 gets the current slot R6. If no slot from 7 to 16
                // matches, nothing is written and the type dispatch still runs.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161046u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161024u, 6, true);
                    ctx.R1 = ctx.R4;
                    ctx.R1 = ctx.R1 + 169;
                    // Slot numbers are stored as single bytes. The found slot here is below 17 and
                    // R6 came from a byte read, so the truncation to a byte loses nothing.
                    Memory.Write8(ctx.R1, (byte)ctx.R0);
                    ctx.R3 = ctx.R3 + 170;
                    Memory.Write8(ctx.R3, (byte)ctx.R6);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161056u, true);
                    goto L8;
                }
                L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161024u, 3, true);
                // The shift pair keeps the low 8 bits. With R0 starting at 7 and stopping below
                // 17, the value never wraps.
                ctx.R0 = ctx.R0 + 1;
                ctx.R0 = ctx.R0 << 24;
                ctx.R0 = ctx.R0 >> 24;
                L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161024u, 2, true);
                uint v40 = ctx.R0;
                uint v41 = 17u;
                // The test is unsigned and leaves the search once R0 reaches 17, so at most ten
                // candidates, 7 through 16, are tried.
                ctx.C = v40 >= v41;
                if (!ctx.C)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161018u, true);
                    goto L5;
                }
                // Binary search on the type number in R5. Types 86, 209 and 305 go to L34. Types
                // 198-200, 259-261 and 457-459 go to L44. Types 272-276, 351-354 and 381-385 go to
                // L46. Types 495-496 go to L40 and 499-500 go to L37. Every other type only
                // advances the index. All the thresholds are built from R0 = 353, so R0 must keep
                // that value along the whole chain.
                L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161056u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161684u);
                ctx.R0 = 353u;
                uint v42 = ctx.R5;
                uint v43 = ctx.R0;
                uint v44 = v42 - v43;
                ctx.N = (int)v44 < 0;
                ctx.Z = v44 == 0;
                ctx.V = (int)((v42 ^ v43) & (v42 ^ v44)) < 0;
                // Signed greater-than means Z is clear and N equals V. The fall-through test with
                // N equal to V then means equality.
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161230u, true);
                    goto L21;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161056u, 1, true);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                    goto L25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161056u, 4, true);
                ctx.R1 = ctx.R0;
                // The split point 261 is built as 353 - 92. Types above 261 and below 353 continue
                // at L16, and those at or below it are tested again just below.
                ctx.R1 = ctx.R1 - 92;
                uint v45 = ctx.R5;
                uint v46 = ctx.R1;
                uint v47 = v45 - v46;
                ctx.N = (int)v47 < 0;
                ctx.Z = v47 == 0;
                ctx.V = (int)((v45 ^ v46) & (v45 ^ v47)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161142u, true);
                    goto L16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161056u, 4, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 - 92;
                uint v48 = ctx.R5;
                uint v49 = ctx.R1;
                uint v50 = v48 - v49;
                ctx.N = (int)v50 < 0;
                ctx.V = (int)((v48 ^ v49) & (v48 ^ v50)) < 0;
                // Reached only when R5 is at most 261, so the else side is exactly type 261.
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161082u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161056u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161700u, true);
                    goto L44;
                }
                L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161056u, 2, true);
                uint v51 = ctx.R5;
                // Types below 261 split at 209. 209 itself goes through L10 to L34, and 210..260
                // go to L14, where only 259 and 260 are kept.
                uint v52 = 209u;
                uint v53 = v51 - v52;
                ctx.N = (int)v53 < 0;
                ctx.Z = v53 == 0;
                ctx.V = (int)((v51 ^ v52) & (v51 ^ v53)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161118u, true);
                    goto L14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161056u, 1, true);
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161094u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 2, true);
                    uint v54 = ctx.R5;
                    // Below 209, type 86 itself goes through L10 to L34, types under 86 take L11
                    // straight to the index step, and 87..208 go to L12.
                    uint v55 = 86u;
                    uint v56 = v54 - v55;
                    ctx.N = (int)v56 < 0;
                    ctx.Z = v56 == 0;
                    ctx.V = (int)((v54 ^ v55) & (v54 ^ v56)) < 0;
                    if (!ctx.Z && ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161098u, true);
                        goto L12;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 1, true);
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161096u, true);
                        goto L11;
                    }
                }
                L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 1, true);
                // L10 is shared by types 86 and 209, which both reach the nested call at L34.
                Scheduler.Cycles += CPUTiming.JumpCycles(34161396u, true);
                goto L34;
                L11:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 1, true);
                // L11 is the exit for types below 86. They only advance the index.
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L12:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 2, true);
                uint v57 = ctx.R5;
                // Between 87 and 208, only 198, 199 and 200 reach L30 and then L44. A type above
                // 200 or below 198 takes L13 to the index step. For example, 150 fails the 198
                // test and is skipped.
                uint v58 = 200u;
                uint v59 = v57 - v58;
                ctx.N = (int)v59 < 0;
                ctx.Z = v59 == 0;
                ctx.V = (int)((v57 ^ v58) & (v57 ^ v59)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161116u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 2, true);
                    uint v60 = ctx.R5;
                    uint v61 = 198u;
                    uint v62 = v60 - v61;
                    ctx.N = (int)v62 < 0;
                    ctx.Z = v62 == 0;
                    ctx.V = (int)((v60 ^ v61) & (v60 ^ v62)) < 0;
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161116u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 1, true);
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34161360u, true);
                            goto L30;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 2, true);
                        // Each equality below is a separate test. 199 fails the first one and
                        // matches here, and 200 matches at the third.
                        uint v63 = ctx.R5 - 199u;
                        ctx.Z = v63 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34161360u, true);
                            goto L30;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 2, true);
                        uint v64 = ctx.R5 - 200u;
                        ctx.Z = v64 == 0;
                        if (ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34161360u, true);
                            goto L30;
                        }
                    }
                }
                L13:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161088u, 1, true) + CPUTiming.FetchCycles(34161120u, 3, true);
                ctx.R1 = ctx.R0;
                // Types 210..260 arrive here. 259 is 353 - 94, so 259 goes through L30 to L44,
                // anything lower is skipped, and 260 is left for L15.
                ctx.R1 = ctx.R1 - 94;
                uint v65 = ctx.R5;
                uint v66 = ctx.R1;
                uint v67 = v65 - v66;
                ctx.N = (int)v67 < 0;
                ctx.Z = v67 == 0;
                ctx.V = (int)((v65 ^ v66) & (v65 ^ v67)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161134u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161120u, 3, true);
                    ctx.R0 = ctx.R0 - 94;
                    uint v68 = ctx.R5 - ctx.R0;
                    ctx.Z = v68 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161360u, true);
                        goto L30;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161120u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L15:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161120u, 3, true);
                // L15 only gets the one type above 259 and below 261, which is 260 (353 - 93). The
                // test still compares for equality.
                ctx.R0 = ctx.R0 - 93;
                uint v69 = ctx.R5 - ctx.R0;
                ctx.Z = v69 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161360u, true);
                    goto L30;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161120u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L16:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161120u, 4, true);
                ctx.R1 = ctx.R0;
                // Types 262..352 split at 276 (353 - 77). Those above it go to L19, which covers
                // 277..352.
                ctx.R1 = ctx.R1 - 77;
                uint v70 = ctx.R5;
                uint v71 = ctx.R1;
                uint v72 = v70 - v71;
                ctx.N = (int)v72 < 0;
                ctx.Z = v72 == 0;
                ctx.V = (int)((v70 ^ v71) & (v70 ^ v72)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161206u, true);
                    goto L19;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161120u, 1, true) + CPUTiming.FetchCycles(34161152u, 3, true);
                ctx.R1 = ctx.R0;
                // 274 (353 - 79) divides the lower part. Below it, L17 checks 272 and 273. At or
                // above it, 274, 275 and 276 each go through L25 to L46.
                ctx.R1 = ctx.R1 - 79;
                uint v73 = ctx.R5;
                uint v77 = ctx.R1;
                uint v78 = v73 - v77;
                ctx.N = (int)v78 < 0;
                ctx.V = (int)((v73 ^ v77) & (v73 ^ v78)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161182u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161152u, 4, true);
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 - 79;
                    uint v79 = ctx.R5 - ctx.R1;
                    ctx.Z = v79 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161152u, 4, true);
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 - 78;
                    uint v80 = ctx.R5 - ctx.R1;
                    ctx.Z = v80 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161152u, 3, true);
                    ctx.R0 = ctx.R0 - 77;
                    uint v81 = ctx.R5 - ctx.R0;
                    ctx.Z = v81 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161152u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L17:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161152u, 1, true) + CPUTiming.FetchCycles(34161184u, 3, true);
                ctx.R1 = ctx.R0;
                // 272 (353 - 81) is the lowest type in this group that reaches L46. Anything from
                // 262 to 271 only advances the index.
                ctx.R1 = ctx.R1 - 81;
                uint v84 = ctx.R5;
                uint v85 = ctx.R1;
                uint v86 = v84 - v85;
                ctx.N = (int)v86 < 0;
                ctx.Z = v86 == 0;
                ctx.V = (int)((v84 ^ v85) & (v84 ^ v86)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161198u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161184u, 3, true);
                    ctx.R0 = ctx.R0 - 81;
                    uint v87 = ctx.R5 - ctx.R0;
                    ctx.Z = v87 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161184u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L18:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161184u, 3, true);
                // Only 273 (353 - 80) can reach L18, since L17 sends just the types above 272
                // here.
                ctx.R0 = ctx.R0 - 80;
                uint v88 = ctx.R5 - ctx.R0;
                ctx.Z = v88 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                    goto L25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161184u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L19:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161184u, 3, true);
                // 351 is 353 - 2. Types 277..350 only test for 305 (353 - 48), which goes to L34,
                // and 351 itself goes to L46.
                ctx.R1 = ctx.R0 - 2;
                uint v89 = ctx.R5;
                uint v90 = ctx.R1;
                uint v91 = v89 - v90;
                ctx.N = (int)v91 < 0;
                ctx.Z = v91 == 0;
                ctx.V = (int)((v89 ^ v90) & (v89 ^ v91)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161222u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161184u, 1, true);
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161184u, 1, true) + CPUTiming.FetchCycles(34161216u, 2, true);
                    ctx.R0 = ctx.R0 - 48;
                    uint v92 = ctx.R5 - ctx.R0;
                    ctx.Z = v92 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161396u, true);
                        goto L34;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161216u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L20:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161216u, 3, true);
                // Only 352 reaches L20, because 353 was taken at L8 and L19 sends just the types
                // above 351 here.
                ctx.R0 = ctx.R0 - 1;
                uint v93 = ctx.R5 - ctx.R0;
                ctx.Z = v93 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                    goto L25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161216u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L21:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161216u, 4, true);
                ctx.R1 = ctx.R0;
                // Types above 353 split at 457 (353 + 104). 457 itself joins L30 for L44, and
                // anything above moves to L27.
                ctx.R1 = ctx.R1 + 104;
                uint v94 = ctx.R5;
                uint v95 = ctx.R1;
                uint v96 = v94 - v95;
                ctx.N = (int)v96 < 0;
                ctx.Z = v96 == 0;
                ctx.V = (int)((v94 ^ v95) & (v94 ^ v96)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161318u, true);
                    goto L27;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161216u, 4, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 104;
                uint v97 = ctx.R5;
                uint v98 = ctx.R1;
                uint v99 = v97 - v98;
                ctx.N = (int)v99 < 0;
                ctx.V = (int)((v97 ^ v98) & (v97 ^ v99)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161360u, true);
                    goto L30;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161216u, 1, true) + CPUTiming.FetchCycles(34161248u, 3, true);
                // 382 (353 + 29) splits 354..456. 382 itself goes to L46, and types above it go to
                // L23.
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 29;
                uint v100 = ctx.R5;
                uint v101 = ctx.R1;
                uint v102 = v100 - v101;
                ctx.N = (int)v102 < 0;
                ctx.Z = v102 == 0;
                ctx.V = (int)((v100 ^ v101) & (v100 ^ v102)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161284u, true);
                    goto L23;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161248u, 4, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 29;
                uint v103 = ctx.R5;
                uint v104 = ctx.R1;
                uint v105 = v103 - v104;
                ctx.N = (int)v105 < 0;
                ctx.V = (int)((v103 ^ v104) & (v103 ^ v105)) < 0;
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                    goto L25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161248u, 3, true);
                // 354 (353 + 1) goes to L46. Types 355..381 go to L22, where only 381 (353 + 28)
                // is kept.
                ctx.R1 = ctx.R0 + 1;
                uint v106 = ctx.R5;
                uint v107 = ctx.R1;
                uint v108 = v106 - v107;
                ctx.N = (int)v108 < 0;
                ctx.Z = v108 == 0;
                ctx.V = (int)((v106 ^ v107) & (v106 ^ v108)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161276u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161248u, 3, true);
                    ctx.R0 = ctx.R0 + 1;
                    uint v109 = ctx.R5 - ctx.R0;
                    ctx.Z = v109 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161248u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L22:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161248u, 2, true) + CPUTiming.FetchCycles(34161280u, 1, true);
                ctx.R0 = ctx.R0 + 28;
                uint v110 = ctx.R5 - ctx.R0;
                ctx.Z = v110 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                    goto L25;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161280u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L23:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161280u, 4, true);
                // Types 383..456 split at 384 (353 + 31). 383 and 384 both reach L46, and L24 then
                // checks 385 (353 + 32).
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 31;
                uint v111 = ctx.R5;
                uint v112 = ctx.R1;
                uint v113 = v111 - v112;
                ctx.N = (int)v113 < 0;
                ctx.Z = v113 == 0;
                ctx.V = (int)((v111 ^ v112) & (v111 ^ v113)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161308u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161280u, 4, true);
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 + 31;
                    uint v114 = ctx.R5;
                    uint v115 = ctx.R1;
                    uint v116 = v114 - v115;
                    ctx.N = (int)v116 < 0;
                    ctx.V = (int)((v114 ^ v115) & (v114 ^ v116)) < 0;
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161280u, 3, true);
                    ctx.R0 = ctx.R0 + 30;
                    uint v117 = ctx.R5 - ctx.R0;
                    ctx.Z = v117 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161314u, true);
                        goto L25;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161280u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L24:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161280u, 2, true) + CPUTiming.FetchCycles(34161312u, 1, true);
                // Types 386..456 fail this test and take L26 to the index step.
                ctx.R0 = ctx.R0 + 32;
                uint v118 = ctx.R5 - ctx.R0;
                ctx.Z = v118 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161316u, true);
                    goto L26;
                }
                L25:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161312u, 1, true);
                // L25 is the common way into L46 for types 272-276, 351-354 and 381-385.
                Scheduler.Cycles += CPUTiming.JumpCycles(34161732u, true);
                goto L46;
                L26:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161312u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L27:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161312u, 5, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 142;
                // This is the only place that sets R3 = sp+40 on the way to L37. It comes before
                // the compare, so it holds whichever branch is taken. Moving it below the branch
                // would leave L37 with a stale R3.
                ctx.R3 = ctx.R13 + 40;
                uint v119 = ctx.R5;
                uint v120 = ctx.R1;
                uint v121 = v119 - v120;
                ctx.N = (int)v121 < 0;
                ctx.Z = v121 == 0;
                ctx.V = (int)((v119 ^ v120) & (v119 ^ v121)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161364u, true);
                    goto L32;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161312u, 4, true);
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 142;
                uint v122 = ctx.R5;
                uint v123 = ctx.R1;
                uint v124 = v122 - v123;
                ctx.N = (int)v124 < 0;
                ctx.V = (int)((v122 ^ v123) & (v122 ^ v124)) < 0;
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161338u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161312u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161622u, true);
                    goto L40;
                }
                L28:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161312u, 3, true) + CPUTiming.FetchCycles(34161344u, 1, true);
                ctx.R1 = ctx.R0;
                // Types 458..494 test 458 (353 + 105), and L29 then checks 459 (353 + 106). Both
                // lead through L30 to L44.
                ctx.R1 = ctx.R1 + 105;
                uint v125 = ctx.R5;
                uint v126 = ctx.R1;
                uint v127 = v125 - v126;
                ctx.N = (int)v127 < 0;
                ctx.Z = v127 == 0;
                ctx.V = (int)((v125 ^ v126) & (v125 ^ v127)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161354u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161344u, 3, true);
                    ctx.R0 = ctx.R0 + 105;
                    uint v128 = ctx.R5 - ctx.R0;
                    ctx.Z = v128 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161360u, true);
                        goto L30;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161344u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L29:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161344u, 3, true);
                ctx.R0 = ctx.R0 + 106;
                uint v129 = ctx.R5 - ctx.R0;
                ctx.Z = v129 == 0;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161362u, true);
                    goto L31;
                }
                L30:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161344u, 1, true);
                // L30 is the common way into L44 for 198-200, 259, 260 and 457-459. Type 261 jumps
                // to L44 directly from L8's chain.
                Scheduler.Cycles += CPUTiming.JumpCycles(34161700u, true);
                goto L44;
                L31:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161344u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L32:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161344u, 4, true);
                ctx.R1 = ctx.R0;
                // Types above 495 split at 499 (353 + 146). 499 goes to L37, types above it go to
                // L33, and below it only 496 (353 + 143) is kept.
                ctx.R1 = ctx.R1 + 146;
                uint v130 = ctx.R5;
                uint v131 = ctx.R1;
                uint v132 = v130 - v131;
                ctx.N = (int)v132 < 0;
                ctx.Z = v132 == 0;
                ctx.V = (int)((v130 ^ v131) & (v130 ^ v132)) < 0;
                if (!ctx.Z && ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161388u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161344u, 2, true) + CPUTiming.FetchCycles(34161376u, 2, true);
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 + 146;
                    uint v133 = ctx.R5;
                    uint v134 = ctx.R1;
                    uint v135 = v133 - v134;
                    ctx.N = (int)v135 < 0;
                    ctx.V = (int)((v133 ^ v134) & (v133 ^ v135)) < 0;
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161528u, true);
                        goto L37;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161376u, 3, true);
                    // 496 goes to L40, the same block as 495. Type 497 or 498 only advances the
                    // index.
                    ctx.R0 = ctx.R0 + 143;
                    uint v136 = ctx.R5 - ctx.R0;
                    ctx.Z = v136 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161622u, true);
                        goto L40;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161376u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                L33:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161376u, 3, true);
                // Only 500 (353 + 147) is kept here and goes to L37. Anything larger only advances
                // the index.
                ctx.R0 = ctx.R0 + 147;
                uint v137 = ctx.R5 - ctx.R0;
                ctx.Z = v137 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161528u, true);
                    goto L37;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161376u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L34:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161376u, 6, true) + CPUTiming.FetchCycles(34161408u, 6, true);
                // Nested call for the same type number with R1 = 1, R2 = 0, R3 = sp+40 and stack
                // arguments 0, -1, 0. A zero result only advances the index. Otherwise the byte at
                // sp+40 is the new slot.
                ctx.R0 = 0u;
                // These three words at sp+0, +4 and +8 become the nested call's sp+72, +76 and
                // +80, because its own frame is 72 bytes. One level down they stand where the
                // caller's stack arguments were.
                Memory.Write32(ctx.R13, ctx.R0);
                // 0 - 1 wraps to 0xFFFFFFFF, which is passed as the -1 stack argument.
                ctx.R0 = ctx.R0 - 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                uint v138 = ctx.R5;
                uint v139 = 0u;
                uint v140 = v138 + v139;
                ctx.C = v140 < v138;
                ctx.V = (int)((v138 ^ v140) & (v139 ^ v140)) < 0;
                ctx.R0 = v140;
                ctx.R1 = 1u;
                uint v141 = 0u;
                ctx.N = (int)v141 < 0;
                ctx.Z = v141 == 0;
                ctx.R2 = v141;
                // The nested call's fourth argument is sp+40, so its walk runs and its own
                // FUN_02094558 call receives this address as R3. After the call, the byte read
                // from sp+40 is used as the new slot.
                ctx.R3 = ctx.R13 + 40;
                // 34160900 is this routine's entry, so the jump cost is charged as a call into
                // FUN_02094104 itself.
                Scheduler.Cycles += CPUTiming.JumpCycles(34160900u, true);
                ctx.R14 = 34161421u;
                PushActiveCall(34161420u);
                // The call re-enters this routine, whose epilogue restores R3 through R7 from its
                // frame. That is why the blocks after it keep using R4 and R6 without reloading
                // them.
                Original.FUN_02094104(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161420u))
                {
                    return;
                }
                L35:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161408u, 2, true);
                uint v142 = ctx.R0;
                // A zero return value makes no writes and leaves through L42 to the index step.
                ctx.Z = v142 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161648u, true);
                    goto L42;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161408u, 8, true) + CPUTiming.FetchCycles(34161440u, 16, true) + CPUTiming.FetchCycles(34161472u, 15, true);
                ctx.R0 = ctx.R13 + 40;
                // The byte at sp+40 is the new slot. R1 keeps it for the store at +169, and R2
                // keeps it to form slot*176.
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 169;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161676u);
                ctx.R7 = 35282664u;
                // R5 and R7 are reused as 176 and the table base. This works because the type in
                // R5 is not needed again on this path, which ends at L53.
                ctx.R5 = 176u;
                ctx.R2 = ctx.R1;
                uint v143 = ctx.R5 * ctx.R2;
                ctx.R2 = v143;
                // Cross-links the slots: the current entry's +169 gets the new slot, and the new
                // slot's entry +170 gets the current slot R6.
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                ctx.R0 = ctx.R7 + ctx.R2;
                ctx.R0 = ctx.R0 + 170;
                Memory.Write8(ctx.R0, (byte)ctx.R6);
                ctx.R0 = 176u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161688u);
                // Records sit at [35288364+20] + id*288 (176+112), where id is byte 0 of a table
                // entry. For example, id 2 gives base+576. The new slot's record gets, at +160,
                // the address of the current slot's record.
                ctx.R6 = 35288364u;
                ctx.R3 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R0 + 112;
                // The record array base is read from [35288364 + 20] every time it is needed on
                // this path rather than kept in a register.
                ctx.R1 = Loads.Word(ctx.R6 + 20);
                uint v144 = ctx.R3 * ctx.R0;
                ctx.R0 = v144;
                ctx.R3 = Memory.Read8(ctx.R7 + ctx.R2);
                ctx.R2 = 176u;
                ctx.R2 = ctx.R2 + 112;
                uint v145 = ctx.R3 * ctx.R2;
                ctx.R2 = v145;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R1 = ctx.R1 + ctx.R2;
                ctx.R1 = ctx.R1 + 160;
                // R0 holds the current record's address and R1 points at +160 of the new slot's
                // record, so this store is the back-pointer from the new record to the current
                // one.
                Memory.Write32(ctx.R1, ctx.R0);
                ctx.R1 = 176u;
                ctx.R2 = Memory.Read8(ctx.R4);
                ctx.R1 = ctx.R1 + 112;
                // Reads the word at +48 of the current record and, through it, the word at +148.
                // That word goes to FUN_02093A90 with R1 = 0 and R2 = 34635328. The halfword
                // result is stored at +164 of the new slot's record.
                ctx.R0 = Loads.Word(ctx.R6 + 20);
                uint v146 = ctx.R2 * ctx.R1;
                ctx.R1 = v146;
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = Loads.Word(ctx.R0 + 48);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161692u);
                ctx.R2 = 34635328u;
                uint v147 = ctx.R0;
                uint v148 = 148u;
                uint v149 = v147 + v148;
                ctx.C = v149 < v147;
                ctx.V = (int)((v147 ^ v149) & (v148 ^ v149)) < 0;
                ctx.R0 = v149;
                ctx.R0 = Loads.Word(ctx.R0);
                uint v150 = 0u;
                ctx.N = (int)v150 < 0;
                ctx.Z = v150 == 0;
                ctx.R1 = v150;
                Scheduler.Cycles += CPUTiming.JumpCycles(34159248u, true);
                ctx.R14 = 34161503u;
                PushActiveCall(34161502u);
                // Only the low halfword of FUN_02093A90's result is kept. The store at L36 drops
                // the upper 16 bits.
                ARM9.Funcs.FUN_02093A90(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161502u))
                {
                    return;
                }
                L36:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161472u, 1, true) + CPUTiming.FetchCycles(34161504u, 12, true);
                // L36 gets the new record again from sp+40 instead of from a register. It relies
                // on R5 = 176, R6 = 35288364 and R7 = table base surviving FUN_02093A90, since
                // none of them is reloaded.
                ctx.R2 = ctx.R13 + 40;
                ctx.R2 = Memory.Read8(ctx.R2);
                ctx.R1 = Loads.Word(ctx.R6 + 20);
                ctx.R3 = ctx.R2;
                uint v151 = ctx.R5 * ctx.R3;
                ctx.R3 = v151;
                ctx.R2 = Memory.Read8(ctx.R7 + ctx.R3);
                // R5 grows from 176 to 288 here, so the second multiply uses the record stride
                // instead of the table stride.
                ctx.R5 = ctx.R5 + 112;
                ctx.R3 = ctx.R2;
                uint v152 = ctx.R5 * ctx.R3;
                ctx.R3 = v152;
                ctx.R1 = ctx.R1 + ctx.R3;
                ctx.R1 = ctx.R1 + 164;
                Memory.Write16(ctx.R1, (ushort)ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L37:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161504u, 4, true) + CPUTiming.FetchCycles(34161536u, 6, true);
                // R3 is not set in this block. It still holds sp+40 from L27, which every branch
                // into L37 has passed through.
                ctx.R1 = 0u;
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = ctx.R1 - 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                uint v153 = ctx.R5;
                uint v154 = 0u;
                uint v155 = v153 + v154;
                ctx.C = v155 < v153;
                ctx.V = (int)((v153 ^ v155) & (v154 ^ v155)) < 0;
                ctx.R0 = v155;
                ctx.R1 = 1u;
                uint v156 = 0u;
                ctx.N = (int)v156 < 0;
                ctx.Z = v156 == 0;
                ctx.R2 = v156;
                Scheduler.Cycles += CPUTiming.JumpCycles(34160900u, true);
                ctx.R14 = 34161549u;
                PushActiveCall(34161548u);
                Original.FUN_02094104(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161548u))
                {
                    return;
                }
                L38:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161536u, 2, true);
                uint v157 = ctx.R0;
                ctx.Z = v157 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161648u, true);
                    goto L42;
                }
                // After the slots are linked, the new slot's record address and 34635108 go to
                // FUN_020C49E8. Then bit 6 (value 64) is set in the word at +104 of that record.
                // The other bits are kept.
                Scheduler.Cycles += CPUTiming.FetchCycles(34161536u, 8, true) + CPUTiming.FetchCycles(34161568u, 13, true);
                // R7 holds the address sp+40 across FUN_020C49E8, so L39 can read the new slot
                // again.
                ctx.R7 = ctx.R13 + 40;
                ctx.R0 = Memory.Read8(ctx.R7);
                // R4 becomes the address of the current entry's byte +169, and the entry address
                // itself is lost. This path ends at L53, and L4 rebuilds R4 on the next pass.
                ctx.R4 = ctx.R4 + 169;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161676u);
                ctx.R5 = 35282664u;
                Memory.Write8(ctx.R4, (byte)ctx.R0);
                ctx.R4 = 176u;
                ctx.R1 = ctx.R0;
                uint v158 = ctx.R4 * ctx.R1;
                ctx.R1 = v158;
                ctx.R0 = ctx.R5 + ctx.R1;
                ctx.R0 = ctx.R0 + 170;
                Memory.Write8(ctx.R0, (byte)ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161688u);
                ctx.R6 = 35288364u;
                // R2 is byte 0 of the new slot's entry, its id. The record passed to FUN_020C49E8
                // is [35288364+20] + id*288.
                ctx.R2 = Memory.Read8(ctx.R5 + ctx.R1);
                ctx.R1 = 176u;
                ctx.R1 = ctx.R1 + 112;
                ctx.R0 = Loads.Word(ctx.R6 + 20);
                uint v159 = ctx.R2 * ctx.R1;
                ctx.R1 = v159;
                uint v160 = ctx.R0;
                uint v161 = ctx.R1;
                // The add sets the flags as the emulated instruction does. Nothing below reads
                // them before the call.
                uint v162 = v160 + v161;
                ctx.N = (int)v162 < 0;
                ctx.Z = v162 == 0;
                ctx.C = v162 < v160;
                ctx.V = (int)((v160 ^ v162) & (v161 ^ v162)) < 0;
                ctx.R0 = v162;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161696u);
                ctx.R1 = 34635108u;
                Scheduler.Cycles += CPUTiming.JumpCycles(34359784u, true);
                ctx.R14 = 34161595u;
                PushActiveCall(34161594u);
                ARM9.Funcs.FUN_020C49E8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161594u))
                {
                    return;
                }
                L39:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161568u, 3, true) + CPUTiming.FetchCycles(34161600u, 11, true);
                // L39 depends on R4 = 176, R5 = table base, R6 = 35288364 and R7 = sp+40 surviving
                // FUN_020C49E8, because none of them is reloaded here.
                ctx.R1 = Memory.Read8(ctx.R7);
                ctx.R0 = Loads.Word(ctx.R6 + 20);
                ctx.R2 = ctx.R1;
                uint v163 = ctx.R4 * ctx.R2;
                ctx.R2 = v163;
                ctx.R1 = Memory.Read8(ctx.R5 + ctx.R2);
                // 176 + 112 = 288, the record stride.
                ctx.R4 = ctx.R4 + 112;
                ctx.R2 = ctx.R1;
                uint v164 = ctx.R4 * ctx.R2;
                ctx.R2 = v164;
                ctx.R2 = ctx.R0 + ctx.R2;
                ctx.R1 = Loads.Word(ctx.R2 + 104);
                ctx.R0 = 64u;
                ctx.R0 = ctx.R0 | ctx.R1;
                // Bit 6 is set by a read-modify-write of the whole word. For example, a word
                // holding 0x10 becomes 0x50.
                Memory.Write32(ctx.R2 + 104, ctx.R0);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L40:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161600u, 5, true) + CPUTiming.FetchCycles(34161632u, 6, true);
                // Same nested call as L34. On success only the slot link at L43 is made.
                ctx.R1 = 0u;
                // The stack words mirror L34: 0, then 0 - 1 = 0xFFFFFFFF, then 0 again, built here
                // from R1 instead of R0.
                Memory.Write32(ctx.R13, ctx.R1);
                ctx.R0 = ctx.R1 - 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Memory.Write32(ctx.R13 + 8, ctx.R1);
                uint v165 = ctx.R5;
                uint v166 = 0u;
                uint v167 = v165 + v166;
                ctx.C = v167 < v165;
                ctx.V = (int)((v165 ^ v167) & (v166 ^ v167)) < 0;
                ctx.R0 = v167;
                ctx.R1 = 1u;
                uint v168 = 0u;
                ctx.N = (int)v168 < 0;
                ctx.Z = v168 == 0;
                ctx.R2 = v168;
                // R3 is set here too, so L40 does not depend on the value left over from L27,
                // although it is reached from there.
                ctx.R3 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(34160900u, true);
                ctx.R14 = 34161645u;
                PushActiveCall(34161644u);
                Original.FUN_02094104(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161644u))
                {
                    return;
                }
                L41:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161632u, 2, true);
                uint v169 = ctx.R0;
                ctx.Z = v169 == 0;
                // A nonzero result continues at L43. A zero result falls into L42, which is also
                // the shared zero-result exit for L35 and L38.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161650u, true);
                    goto L43;
                }
                L42:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161632u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L43:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161632u, 7, true) + CPUTiming.FetchCycles(34161664u, 5, true);
                NoteBlock(ctx, 34161650u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    HandleEvents(ctx, 34161650u);
                }
                // Link only. R4 must still be the current entry's address, which holds after the
                // nested call because this routine saves and restores R4.
                ctx.R0 = ctx.R13 + 40;
                // R2 is the new slot, read from sp+40 after the nested call.
                ctx.R2 = Memory.Read8(ctx.R0);
                ctx.R4 = ctx.R4 + 169;
                ctx.R0 = 176u;
                ctx.R1 = ctx.R2;
                uint v170 = ctx.R0 * ctx.R1;
                ctx.R1 = v170;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161676u);
                ctx.R0 = 35282664u;
                Memory.Write8(ctx.R4, (byte)ctx.R2);
                ctx.R0 = ctx.R0 + ctx.R1;
                ctx.R0 = ctx.R0 + 170;
                // R6 is still the current slot here, because the nested call restores R3 through
                // R7 from its own frame before it returns.
                Memory.Write8(ctx.R0, (byte)ctx.R6);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                goto L53;
                L44:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161696u, 13, true);
                // Differs from L34 only in the third stack argument, which is the address sp+42
                // instead of 0. On success only the slot link at L43 is made.
                ctx.R0 = 0u;
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R13 + 40;
                ctx.R0 = ctx.R0 + 2;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                uint v171 = ctx.R5;
                uint v172 = 0u;
                uint v173 = v171 + v172;
                ctx.C = v173 < v171;
                ctx.V = (int)((v171 ^ v173) & (v172 ^ v173)) < 0;
                ctx.R0 = v173;
                ctx.R1 = 1u;
                uint v174 = 0u;
                ctx.N = (int)v174 < 0;
                ctx.Z = v174 == 0;
                ctx.R2 = v174;
                // R3 = sp+40 is the same fourth argument as in L34, which is why L43 reads the new
                // slot from sp+40 after this call.
                ctx.R3 = ctx.R13 + 40;
                Scheduler.Cycles += CPUTiming.JumpCycles(34160900u, true);
                ctx.R14 = 34161727u;
                PushActiveCall(34161726u);
                Original.FUN_02094104(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161726u))
                {
                    return;
                }
                L45:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161696u, 1, true) + CPUTiming.FetchCycles(34161728u, 1, true);
                uint v175 = ctx.R0;
                ctx.Z = v175 == 0;
                // A zero result goes straight to the index step. It does not pass through L42, but
                // both routes end at L53.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                    goto L53;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161728u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34161650u, true);
                // L43 has its own NoteBlock and event check because two paths lead into it, from
                // L41 and from L45.
                goto L43;
                L46:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161728u, 14, true) + CPUTiming.FetchCycles(34161760u, 1, true);
                // Fills the block at sp+42 from the current record at +280 through FUN_02056E50,
                // then lowers the block's second halfword (sp+44) before the nested call. Every
                // type drops it by 16. Types 272, 351 and 381 drop it 4 more, and types 276, 354
                // and 385 drop it 6 more. For example, type 385 ends 22 lower, type 381 ends 20
                // lower, and type 352 ends 16 lower.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34161996u);
                ctx.R1 = 35288364u;
                ctx.R7 = 18u;
                ctx.R3 = Loads.Word(ctx.R1 + 20);
                // R1 is the current entry's id byte. For example, id 1 gives the record at
                // [35288364+20] + 288, and the source handed to FUN_02056E50 in R1 is that address
                // + 280.
                ctx.R1 = Memory.Read8(ctx.R4);
                ctx.R0 = ctx.R13 + 40;
                // 18 << 4 = 288, the record stride. 288 - 8 = 280 is the field copied from.
                ctx.R7 = ctx.R7 << 4;
                ctx.R2 = ctx.R1;
                uint v176 = ctx.R7 * ctx.R2;
                ctx.R2 = v176;
                ctx.R1 = ctx.R7;
                ctx.R2 = ctx.R3 + ctx.R2;
                ctx.R1 = ctx.R1 - 8;
                ctx.R0 = ctx.R0 + 2;
                uint v177 = ctx.R2;
                uint v178 = ctx.R1;
                uint v179 = v177 + v178;
                ctx.N = (int)v179 < 0;
                ctx.Z = v179 == 0;
                ctx.C = v179 < v177;
                ctx.V = (int)((v177 ^ v179) & (v178 ^ v179)) < 0;
                ctx.R1 = v179;
                // 33910352 is FUN_02056E50's address. Its arguments are R0 = sp+42 and R1 =
                // current record + 280.
                Scheduler.Cycles += CPUTiming.JumpCycles(33910352u, true);
                ctx.R14 = 34161763u;
                PushActiveCall(34161762u);
                ARM9.Funcs.FUN_02056E50(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161762u))
                {
                    return;
                }
                L47:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161760u, 9, true);
                ctx.R1 = 4u;
                ctx.R0 = ctx.R13 + 40;
                // sp+40 + 4 is sp+44, the second halfword of the block that starts at sp+42. The
                // result is stored back as 16 bits, so a value of 10 becomes -6, stored as 0xFFFA.
                ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R1 = ctx.R1 - 16;
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                // R7 is not reloaded after FUN_02056E50, so these thresholds depend on it still
                // being 288 when the call returns.
                ctx.R0 = ctx.R7;
                // Thresholds come from R7 = 288: 381 (288+93), 272 (288-16) and 351 (288+63).
                ctx.R0 = ctx.R0 + 93;
                uint v180 = ctx.R5 - ctx.R0;
                ctx.Z = v180 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161794u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161760u, 4, true);
                    ctx.R0 = ctx.R7;
                    ctx.R0 = ctx.R0 - 16;
                    uint v181 = ctx.R5 - ctx.R0;
                    ctx.Z = v181 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161794u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34161760u, 2, true) + CPUTiming.FetchCycles(34161792u, 1, true);
                        // R7 itself becomes 351 here. That is harmless, because L49 forms its own
                        // thresholds from R2 = 385.
                        ctx.R7 = ctx.R7 + 63;
                        uint v182 = ctx.R5 - ctx.R7;
                        ctx.Z = v182 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34161804u, true);
                            goto L49;
                        }
                    }
                }
                L48:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161792u, 5, true);
                ctx.R1 = ctx.R13 + 40;
                ctx.R0 = 4u;
                // L48 is reached for 381, 272 and 351. The 4 taken here comes on top of the 16
                // already taken.
                ctx.R0 = Loads.SignedHalfword(ctx.R1 + ctx.R0);
                ctx.R0 = ctx.R0 - 4;
                Memory.Write16(ctx.R1 + 4, (ushort)ctx.R0);
                L49:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161792u, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34162000u);
                // Thresholds come from 385: 385 itself, 276 (385-109) and 354 (385-31).
                ctx.R2 = 385u;
                // R3 and R0 both get sp+40. R0 serves L50's halfword access, and R3 becomes the
                // nested call's fourth argument at L51.
                ctx.R3 = ctx.R13 + 40;
                ctx.R0 = ctx.R13 + 40;
                uint v183 = ctx.R5 - ctx.R2;
                ctx.Z = v183 == 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161828u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161792u, 4, true);
                    ctx.R1 = ctx.R2;
                    ctx.R1 = ctx.R1 - 109;
                    uint v184 = ctx.R5 - ctx.R1;
                    ctx.Z = v184 == 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34161828u, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(34161792u, 1, true) + CPUTiming.FetchCycles(34161824u, 2, true);
                        ctx.R2 = ctx.R2 - 31;
                        uint v185 = ctx.R5 - ctx.R2;
                        ctx.Z = v185 == 0;
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34161836u, true);
                            goto L51;
                        }
                    }
                }
                L50:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161824u, 4, true);
                // R0 is sp+40 from L49, so the adjusted halfword is sp+44, the same field lowered
                // by 16 above.
                ctx.R1 = 4u;
                ctx.R1 = Loads.SignedHalfword(ctx.R0 + ctx.R1);
                ctx.R1 = ctx.R1 - 6;
                Memory.Write16(ctx.R0 + 4, (ushort)ctx.R1);
                L51:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161824u, 10, true) + CPUTiming.FetchCycles(34161856u, 2, true);
                // The nested call uses R3 = sp+40 from L49, and the block at sp+42 as its third
                // stack argument.
                ctx.R0 = 0u;
                // Stack words 0, 0xFFFFFFFF and sp+42 become the nested call's three stack
                // arguments. The third passes on the block just adjusted.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R0 = ctx.R0 - 1;
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                ctx.R0 = ctx.R13 + 40;
                ctx.R0 = ctx.R0 + 2;
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                // The type in R5 goes unchanged to the nested call as its first argument, in R0.
                uint v186 = ctx.R5;
                uint v187 = 0u;
                uint v188 = v186 + v187;
                ctx.C = v188 < v186;
                ctx.V = (int)((v186 ^ v188) & (v187 ^ v188)) < 0;
                ctx.R0 = v188;
                ctx.R1 = 1u;
                uint v189 = 0u;
                ctx.N = (int)v189 < 0;
                ctx.Z = v189 == 0;
                ctx.R2 = v189;
                Scheduler.Cycles += CPUTiming.JumpCycles(34160900u, true);
                ctx.R14 = 34161861u;
                PushActiveCall(34161860u);
                Original.FUN_02094104(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161860u))
                {
                    return;
                }
                L52:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161856u, 2, true);
                uint v190 = ctx.R0;
                ctx.Z = v190 == 0;
                // A zero result skips every write below. Any other value runs the copy-and-link
                // block before the index step.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161960u, true);
                }
                else
                {
                    // On success, copies the current record's signed halfword at +286 (176+110)
                    // into the new slot's record. It then links the slots and points the new
                    // record's +160 at the current record. R12 keeps the new slot while R0 is
                    // reused.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34161856u, 12, true) + CPUTiming.FetchCycles(34161888u, 16, true) + CPUTiming.FetchCycles(34161920u, 16, true) + CPUTiming.FetchCycles(34161952u, 4, true);
                    ctx.R0 = ctx.R13 + 40;
                    ctx.R0 = Memory.Read8(ctx.R0);
                    ctx.R2 = 176u;
                    ctx.R3 = Memory.Read8(ctx.R4);
                    // R12 is not among the registers this routine saves. It holds the new slot
                    // only within this block, while R0 is reused.
                    ctx.R12 = ctx.R0;
                    ctx.R1 = ctx.R0;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34161996u);
                    ctx.R0 = 35288364u;
                    ctx.R2 = ctx.R2 + 112;
                    ctx.R0 = Loads.Word(ctx.R0 + 20);
                    uint v191 = ctx.R3 * ctx.R2;
                    ctx.R2 = v191;
                    ctx.R3 = ctx.R0 + ctx.R2;
                    ctx.R2 = 176u;
                    ctx.R2 = ctx.R2 + 110;
                    ctx.R7 = 176u;
                    // R5, the type, is overwritten with the halfword at +286 of the current
                    // record. The type is not needed after this point.
                    ctx.R5 = Loads.SignedHalfword(ctx.R3 + ctx.R2);
                    uint v192 = ctx.R7 * ctx.R1;
                    ctx.R1 = v192;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34162004u);
                    ctx.R2 = 35282664u;
                    ctx.R7 = ctx.R7 + 112;
                    ctx.R3 = Memory.Read8(ctx.R2 + ctx.R1);
                    ctx.R2 = 176u;
                    ctx.R2 = ctx.R2 + 112;
                    uint v193 = ctx.R3 * ctx.R2;
                    ctx.R2 = v193;
                    ctx.R2 = ctx.R0 + ctx.R2;
                    ctx.R0 = 176u;
                    ctx.R0 = ctx.R0 + 110;
                    // The halfword goes into the new record at the same +286 offset. For example,
                    // a value of -3 read above is stored as 0xFFFD.
                    Memory.Write16(ctx.R2 + ctx.R0, (ushort)ctx.R5);
                    ctx.R2 = ctx.R4;
                    ctx.R2 = ctx.R2 + 169;
                    ctx.R0 = ctx.R12;
                    // These link writes match L43: the new slot goes into the current entry's
                    // +169, and the current slot goes into the new entry's +170.
                    Memory.Write8(ctx.R2, (byte)ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34162004u);
                    ctx.R0 = 35282664u;
                    ctx.R0 = ctx.R0 + ctx.R1;
                    ctx.R0 = ctx.R0 + 170;
                    Memory.Write8(ctx.R0, (byte)ctx.R6);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34161996u);
                    ctx.R0 = 35288364u;
                    ctx.R3 = Memory.Read8(ctx.R4);
                    ctx.R2 = Loads.Word(ctx.R0 + 20);
                    ctx.R0 = 176u;
                    ctx.R0 = ctx.R0 + 112;
                    uint v194 = ctx.R3 * ctx.R0;
                    ctx.R0 = v194;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(34162004u);
                    ctx.R3 = 35282664u;
                    ctx.R0 = ctx.R2 + ctx.R0;
                    ctx.R1 = Memory.Read8(ctx.R3 + ctx.R1);
                    ctx.R3 = ctx.R1;
                    uint v195 = ctx.R7 * ctx.R3;
                    ctx.R3 = v195;
                    ctx.R1 = ctx.R2 + ctx.R3;
                    ctx.R1 = ctx.R1 + 160;
                    // This is the same back-pointer as on the L35 path: the new record's +160 gets
                    // the current record's address.
                    Memory.Write32(ctx.R1, ctx.R0);
                }
                L53:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161952u, 2, true);
                // Advances the index kept at sp+36. Every type branch ends here.
                ctx.R0 = Loads.Word(ctx.R13 + 36);
                // The index goes up by one with no wrap check. The signed compare below ends the
                // walk once it reaches the count.
                ctx.R0 = ctx.R0 + 1;
                L54:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161952u, 5, true);
                // Storing before reloading gives L3 and L53 one shared entry point. L3 arrives
                // with 0, and L53 arrives with the old index + 1.
                Memory.Write32(ctx.R13 + 36, ctx.R0);
                ctx.R1 = Loads.Word(ctx.R13 + 36);
                // The count stored at sp+24 after FUN_02094558 is reread on every pass, so nothing
                // in the body has to keep it in a register.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                uint v196 = ctx.R1;
                uint v197 = ctx.R0;
                uint v198 = v196 - v197;
                ctx.N = (int)v198 < 0;
                ctx.Z = v198 == 0;
                ctx.C = v196 >= v197;
                ctx.V = (int)((v196 ^ v197) & (v196 ^ v198)) < 0;
                // Signed test: once the index reaches the count, the walk ends. A count of zero or
                // below never runs the body, because L3 enters here with index 0.
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34161976u, true);
                    goto L55;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(34161952u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(34160978u, true);
                goto L4;
                L55:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161952u, 3, true);
                // Both buffers go to FUN_02026CE8, the byte buffer first.
                ctx.R0 = Loads.Word(ctx.R13 + 32);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34161983u;
                PushActiveCall(34161982u);
                // JumpCycles charges against 33713384, FUN_02026CE8's address. The zero-argument
                // path from L2 also arrives at L55, so both calls happen even when no entry was
                // walked.
                ARM9.Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161982u))
                {
                    return;
                }
                L56:
                Scheduler.Cycles += CPUTiming.FetchCycles(34161952u, 1, true) + CPUTiming.FetchCycles(34161984u, 2, true);
                ctx.R0 = Loads.Word(ctx.R13 + 28);
                Scheduler.Cycles += CPUTiming.JumpCycles(33713384u, true);
                ctx.R14 = 34161989u;
                PushActiveCall(34161988u);
                ARM9.Funcs.FUN_02026CE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(34161988u))
                {
                    return;
                }
                L57:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34161984u, 3, true);
                // The count is reloaded because the two calls above overwrite R0.
                ctx.R0 = Loads.Word(ctx.R13 + 24);
                // The 48 bytes of locals are dropped first, so sp points at the six saved words
                // again, R3 first and the return address last.
                ctx.R13 = ctx.R13 + 48;
                uint frame = ctx.R13;
                uint sp = frame;
                ctx.R3 = Memory.Read32(sp);
                ctx.R4 = Memory.Read32(sp + 4);
                ctx.R5 = Memory.Read32(sp + 8);
                ctx.R6 = Memory.Read32(sp + 12);
                ctx.R7 = Memory.Read32(sp + 16);
                // The saved link register is popped as the next program counter instead of being
                // returned through directly, so it has to be checked below.
                uint returnAddress = Memory.Read32(sp + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 6, false);
                ctx.R13 = frame + 24;
                // The Thumb flag for the jump cost comes from bit 0 of the popped address.
                Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
                // A popped address other than the entry link register is a jump. Known addresses
                // inside this routine resume at their label.
                if ((returnAddress & 0xFFFFFFFEu) != function_exit_marker)
                {
                    // Only block starts from L3 onward are listed. The call return points, such as
                    // L0 to L2, L35 and L56, are absent, so a popped one of them falls through to
                    // the range check and raises JumpError.
                    switch (returnAddress & 0xFFFFFFFEu)
                    {
                        case 34160974u: goto L3;
                        case 34160978u: goto L4;
                        case 34161018u: goto L5;
                        case 34161046u: goto L6;
                        case 34161052u: goto L7;
                        case 34161056u: goto L8;
                        case 34161082u: goto L9;
                        case 34161094u: goto L10;
                        case 34161096u: goto L11;
                        case 34161098u: goto L12;
                        case 34161116u: goto L13;
                        case 34161118u: goto L14;
                        case 34161134u: goto L15;
                        case 34161142u: goto L16;
                        case 34161182u: goto L17;
                        case 34161198u: goto L18;
                        case 34161206u: goto L19;
                        case 34161222u: goto L20;
                        case 34161230u: goto L21;
                        case 34161276u: goto L22;
                        case 34161284u: goto L23;
                        case 34161308u: goto L24;
                        case 34161314u: goto L25;
                        case 34161316u: goto L26;
                        case 34161318u: goto L27;
                        case 34161338u: goto L28;
                        case 34161354u: goto L29;
                        case 34161360u: goto L30;
                        case 34161362u: goto L31;
                        case 34161364u: goto L32;
                        case 34161388u: goto L33;
                        case 34161396u: goto L34;
                        case 34161528u: goto L37;
                        case 34161622u: goto L40;
                        case 34161648u: goto L42;
                        case 34161650u: goto L43;
                        case 34161700u: goto L44;
                        case 34161732u: goto L46;
                        case 34161794u: goto L48;
                        case 34161804u: goto L49;
                        case 34161828u: goto L50;
                        case 34161836u: goto L51;
                        case 34161960u: goto L53;
                        case 34161964u: goto L54;
                        case 34161976u: goto L55;
                    }
                    // An address from 34160902 up to 34162007 that is not a known label cannot be
                    // resumed, so it raises JumpError.
                    if ((returnAddress & 0xFFFFFFFEu) - 34160902u < 1106u)
                    {
                        // The upper bound 34162008 is FUN_02094558's address. The entry address
                        // 34160900 lies below 34160902, and the subtraction wraps to a large
                        // value, so popping it goes to IndirectJump instead of raising.
                        throw JumpError("FUN_02094104", 0x02094548, returnAddress);
                    }
                    // An address outside this routine runs there, and then control continues at
                    // the saved exit marker.
                    uint exit_return_address = ctx.R14;
                    // IndirectJump gets the full popped value with bit 0. exit_return_address
                    // keeps the current link register for TailJump, which continues toward the
                    // saved exit marker.
                    IndirectJump(ctx, returnAddress);
                    TailJump(ctx, exit_return_address, function_exit_marker);
                }
                // CPSR bit 5 (the Thumb state bit) is set from bit 0 of the return address. All
                // other bits are kept.
                ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((returnAddress & 1u) << 5), 0xFF);
            }

        }
    }
}
